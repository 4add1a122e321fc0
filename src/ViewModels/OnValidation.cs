/*
 * Handler for BaseViewModel's OnValidation event: returns the error messages for a property's
 * value, or null when it has none.
 */
using System.Collections.Generic;

namespace AlbeLix.ViewModels
{
    public delegate List<string> OnValidation(string propertyName, object value);
}
