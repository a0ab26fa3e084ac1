/*
 * Mirrors a bound InlineCollection into the TextBlock's own Inlines: each change of the dependency
 * property clears the current inlines and adds those of the new value, leaving the block empty
 * when the value is null.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace Melverix.Linkup.Client.Controls
{
    public class InlinesBindingTextBlock : TextBlock
    {
        /// <summary>
        /// The getter never returns null; an unset property yields a new, empty collection that is
        /// not attached to this control.
        /// </summary>
        public InlineCollection InlineCollection
        {
            get
            {
                if (InlineCollectionProperty != null)
                {
                    InlineCollection inlineCollection = this.GetValue(InlineCollectionProperty) as InlineCollection;
                    if (inlineCollection == null)
                    {
                        return new Paragraph().Inlines;
                    }

                    return inlineCollection;
                }

                return new Paragraph().Inlines;
            }

            set
            {
                if (value == null && InlineCollectionProperty == null)
                {
                    return;
                }

                if (InlineCollectionProperty != null)
                {
                    SetValue(InlineCollectionProperty, value);

                }
            }
        }
        /// <summary>
        /// With no default value given, the callback runs only once a value different from the
        /// current one is set, so the block's initial inlines stay until then.
        /// </summary>
        public static readonly DependencyProperty InlineCollectionProperty = DependencyProperty.Register("InlineCollection", typeof(InlineCollection), typeof(InlinesBindingTextBlock), new UIPropertyMetadata((sender, args) =>
        {
            InlinesBindingTextBlock inlinesBindingTextBlock = sender as InlinesBindingTextBlock;
            if (inlinesBindingTextBlock != null)
            {
                if (inlinesBindingTextBlock.Inlines != null)
                {
                    inlinesBindingTextBlock.Inlines.Clear();
                }

                InlineCollection inlineCollection = args.NewValue as InlineCollection;
                if (inlineCollection != null)
                {
                    if (inlinesBindingTextBlock.Inlines != null)
                    {
                        // Copied to a list first, so the source is not enumerated while its items
                        // are added here.
                        inlinesBindingTextBlock.Inlines.AddRange(inlineCollection.ToList());
                    }
                }
            }
        }));
    }
}
