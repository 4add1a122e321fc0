/*
 * Base for view models that raise property-change notifications and keep per-property validation
 * errors for WPF's INotifyDataErrorInfo. Setters call SetProperty to store and notify, and
 * Validate to check one value against its data-annotation attributes plus any OnValidation
 * handlers; ValidateAll checks every public property at once. Both write into PropErrors, keyed by
 * property name, and raise ErrorsChanged so bound controls query GetErrors and HasErrors again.
 * Error texts are tried as application resource keys first, with the raw text as fallback.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows;

namespace AlbeLix.ViewModels
{
    public class BaseViewModel : INotifyPropertyChanged, INotifyDataErrorInfo
    {
        public event PropertyChangedEventHandler PropertyChanged;
        public event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;
        protected event OnValidation OnValidation;
        /// <summary>
        /// Every public property found by reflection at construction, including inherited ones such
        /// as HasErrors; ValidateAll reads each one through its getter.
        /// </summary>
        private Dictionary<string, PropertyInfo> _membersForValidation;

        /// <summary>
        /// Holds only properties that currently have messages; Validate never adds an empty list,
        /// so HasErrors means "any key present".
        /// </summary>
        protected readonly Dictionary<string, List<string>> PropErrors = new Dictionary<string, List<string>>();
        protected virtual bool ThrowOnInvalidPropertyName { get; set; } = true;

        public BaseViewModel()
        {
            _membersForValidation = GetType().GetProperties().ToDictionary(p => p.Name, p => p);
        }

        /// <summary>
        /// Returns false and raises nothing when the new value equals the stored one under the
        /// type's default comparer, e.g. assigning the same string again; propertyName comes from
        /// the calling member.
        /// </summary>
        protected bool SetProperty<T>(ref T storage, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(storage, value))
                return false;
            storage = value;
            InvokePropertyChanged(propertyName);
            return true;
        }

        protected void InvokePropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Calls to this method are dropped unless DEBUG is defined; with
        /// ThrowOnInvalidPropertyName false an unknown name is silently ignored.
        /// </summary>
        [Conditional("DEBUG")]
        [DebuggerStepThrough]
        public void VerifyPropertyName(string propertyName)
        {
            // Verify that the property name matches a real,  
            // public, instance property on this object.  
            if (TypeDescriptor.GetProperties(this)[propertyName] == null)
            {
                string msg = "Invalid property name: " + propertyName;

                if (ThrowOnInvalidPropertyName)
                    throw new Exception(msg);
            }
        }

        protected void InvokeErrorsChanged(string propertyName)
        {
            ErrorsChanged?.Invoke(this, new DataErrorsChangedEventArgs(propertyName));
        }

        public static event PropertyChangedEventHandler PropertyChangedStatic;
        public static void InvokePropertyChangedStatic(string propertyName) => PropertyChangedStatic?.Invoke(null, new PropertyChangedEventArgs(propertyName));


        #region IDataErrorInfo
        /// <summary>
        /// Gets the validation errors for a specified property or for the entire entity. 
        /// </summary>
        /// <param name="propertyName">The name of the property to retrieve validation errors for, or null or string.Empty to retrieve entity-level errors.</param>
        public IEnumerable GetErrors(string propertyName)
        {
            // Returns null rather than an empty sequence when nothing is invalid; a null or empty
            // name returns the messages of all properties flattened into one sequence.
            if (PropErrors == null || PropErrors.Count <= 0)
                return null;

            if (!string.IsNullOrEmpty(propertyName))
            {
                if (PropErrors.ContainsKey(propertyName))
                    return PropErrors[propertyName];
                else
                    return null;
            }
            else
                return PropErrors.SelectMany(x => x.Value);
        }

        /// <summary>
        /// Gets a value that indicates whether the object has validation errors.
        /// </summary>
        public bool HasErrors
        {
            get
            {
                if (PropErrors?.Count > 0)
                    return true;
                else
                    return false;
            }
        }

        #endregion

        public virtual bool ValidateAll()
        {
            // Starting empty makes errors left by earlier Validate calls disappear for properties
            // that now pass.
            PropErrors.Clear();

            ICollection<ValidationResult> results = new List<ValidationResult>();
            var ctx = new ValidationContext(this);
            Validator.TryValidateObject(this, ctx, results, validateAllProperties: true);

            foreach (var member in _membersForValidation.Keys)
            {
                // A result belongs to a property only when its name is in MemberNames;
                // object-level results without member names land under no key.
                var messages = results.Where(r => r.MemberNames.Contains(member)).Select(r => r.ErrorMessage).ToList();

                var localized = new List<string>();
                foreach (var message in messages)
                {
                    // The message is used as a resource key; if no string resource by that key
                    // exists, or there is no current application, the message text itself is kept.
                    string res = Application.Current?.TryFindResource(message) as string;
                    if (!string.IsNullOrEmpty(res))
                        localized.Add(res);
                    else
                        localized.Add(message);
                }

                var messagesFromDelegate = this.OnValidation?.Invoke(member, _membersForValidation[member]?.GetValue(this));
                if (messagesFromDelegate != null)
                    localized.AddRange(messagesFromDelegate);

                if (localized.Count > 0)
                {
                    if (PropErrors.ContainsKey(member))
                    {
                        if (PropErrors[member] == null)
                            PropErrors[member] = localized;
                        else
                            PropErrors[member].AddRange(localized);
                    }
                    else
                        PropErrors.Add(member, localized);
                }
                // Raised for every property, with or without errors, so controls that showed a
                // now-cleared error refresh too.
                this.InvokeErrorsChanged(member);
            }

            return HasErrors;
        }

        protected virtual bool Validate(object value, [CallerMemberName] string propertyName = null)
        {
            // propertyName is filled from the calling setter's name; an explicit null or empty
            // name throws.
            if (string.IsNullOrEmpty(propertyName))
                throw new System.ArgumentNullException();

            bool success = true;

            // Dropping the old entry first keeps the later Add from hitting a duplicate key and
            // lets a now-valid value leave no errors behind.
            if (PropErrors.ContainsKey(propertyName))
                PropErrors.Remove(propertyName);

            List<string> messages = new List<string>();
            ICollection<ValidationResult> results = new List<ValidationResult>();
            ValidationContext ctx = new ValidationContext(this, null, null) { MemberName = propertyName };

            // Checks the incoming value against the named property's attributes before the setter
            // stores it.
            if (!Validator.TryValidateProperty(value, ctx, results))
            {
                foreach (var result in results)
                {
                    string res = Application.Current?.TryFindResource(result.ErrorMessage) as string;
                    if (!string.IsNullOrEmpty(res))
                        messages.Add(res);
                    else
                        messages.Add(result.ErrorMessage);
                }
            }

            // Handler messages follow the attribute messages and are used as given, without
            // resource lookup.
            List<string> messagesFromDelegate = this.OnValidation?.Invoke(propertyName, value);
            if (messagesFromDelegate != null && messagesFromDelegate.Count > 0)
                messages.AddRange(messagesFromDelegate);

            if (messages.Count > 0)
            {
                success = false;
                PropErrors.Add(propertyName, messages);
            }

            this.InvokeErrorsChanged(propertyName);

            return success;
        }
    }
}
