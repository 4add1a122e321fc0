/*
 * Data record describing an application: identity, version, build, pricing, feature switches and
 * free-form extra parameters, with a copy method that gives the copy its own Features and
 * parameters.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

#pragma warning disable 1591
namespace AlbeLix.Models
{
    public class AppInformation
    {
        public AppInformation()
        {
            this.Features = new Features();
        }

        public Dictionary<string,string> AdditionalParameters { get; private set; } = new Dictionary<string, string>();

        public Features Features { get; set; }
        public Int32 AppId { get; set; }
        public string AppName { get; set; }
        public double Version { get; set; }
        public string PromoTag { get; set; }
        public string Title { get; set; }
        public string CompanyName { get; set; }
        public Int32 Year { get; set; }
        public double Price { get; set; }
        public string BuildNumber { get; set; }
        public string BuildId { get; set; }
        public string VersionString
        {
            get
            {
                // A whole-number Version gets a trailing ".0": 6 gives "6.0", 6.3 gives "6.3";
                // invariant culture keeps the dot separator on every machine.
                if ((this.Version % 1).Equals(0))
                    return this.Version.ToString(CultureInfo.InvariantCulture) + ".0";
                else
                    return this.Version.ToString(CultureInfo.InvariantCulture);
            }
        }
        public Purpose Purpose { get; set; }
        public string ProVersionAppender { get; set; }
        public string SetupAppId { get; set; }
        public bool DebugMode { get; set; }
        public bool XamlDebugMode { get; set; }

        public AppInformation DeepCopy()
        {
            // Features and the AdditionalParameters dictionary are replaced by separate copies.
            var copy = (AppInformation)this.MemberwiseClone();
            copy.Features = this.Features.DeepCopy();
            copy.AdditionalParameters = new Dictionary<string, string>(this.AdditionalParameters);
            return copy;
        }

    }
}
