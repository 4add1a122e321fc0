/*
 * Links two bound values: a non-visual element whose Source and Target properties bind two-way and
 * push updates on every change by default, with each change to one copied into the other.
 */
using System;
using System.Windows;

namespace AlbeLix.Bindings
{
    public class ExtendedBinding : FrameworkElement
    {
        /// <summary>
        /// Two-way by default, so a binding on Source or Target needs no explicit Mode.
        /// </summary>
        public static readonly DependencyProperty SourceProperty = DependencyProperty.Register("Source", typeof(Object), typeof(ExtendedBinding), new FrameworkPropertyMetadata() { BindsTwoWayByDefault = true, DefaultUpdateSourceTrigger = System.Windows.Data.UpdateSourceTrigger.PropertyChanged });

        public object Source
        {
            get { return GetValue(SourceProperty); }
            set { SetValue(SourceProperty, value); }
        }

        public static readonly DependencyProperty TargetProperty = DependencyProperty.Register("Target", typeof(Object), typeof(ExtendedBinding), new FrameworkPropertyMetadata() { BindsTwoWayByDefault = true, DefaultUpdateSourceTrigger = System.Windows.Data.UpdateSourceTrigger.PropertyChanged });

        public object Target
        {
            get { return GetValue(TargetProperty); }
            set { SetValue(TargetProperty, value); }
        }

        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);

            // Comparison is by reference; after Target is set to Source both hold the same object,
            // so the nested change notification finds them equal and stops.
            if (e.Property.Name == SourceProperty.Name && this.Source != this.Target)
            {
                this.Target = this.Source;
            }
            else if (e.Property.Name == TargetProperty.Name && this.Source != this.Target)
            {
                this.Source = this.Target;
            }
        }
    }
}
