/*
 * BaseViewModel.SetProperty stores a new value and tells listeners, and ignores the same value.
 */
using System.Collections.Generic;
using AlbeLix.ViewModels;
using Xunit;

namespace AlbeLix.Tests
{
    /// <summary>
    /// Checks that SetProperty returns true and raises PropertyChanged with the property's name for
    /// a new value, and returns false without raising it for the same value.
    /// </summary>
    public class BaseViewModelTests
    {
        private class PersonViewModel : BaseViewModel
        {
            private string name;

            public string Name
            {
                get { return this.name; }
                // The setter keeps SetProperty's result so the test can see whether the assignment
                // counted as a change.
                set { this.Changed = this.SetProperty(ref this.name, value); }
            }

            public bool Changed { get; private set; }
        }

        [Fact]
        public void SetPropertyRaisesPropertyChangedOnlyForANewValue()
        {
            var person = new PersonViewModel();
            var raised = new List<string>();
            person.PropertyChanged += (sender, e) => raised.Add(e.PropertyName);

            person.Name = "Ada";
            Assert.True(person.Changed);
            Assert.Equal("Ada", person.Name);

            person.Name = "Ada";
            Assert.False(person.Changed);
            Assert.Equal(new[] { "Name" }, raised);
        }
    }
}
