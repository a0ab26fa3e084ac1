/*
 * Shows a bound InlineCollection as the only paragraph of the RichTextBox document. Each time the
 * dependency property changes, the callback clears all blocks and adds one new paragraph holding
 * the new inlines, or an empty paragraph when the value is null. Edits made in the box are not
 * written back to the property.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace Melverix.Linkup.Client.Controls
{
    public class InlinesBindingRichTextBox : RichTextBox
    {
        /// <summary>
        /// An unset property yields a new, empty collection from a throwaway paragraph, so callers
        /// never get null, but adding to it does not reach the control.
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
        public static readonly DependencyProperty InlineCollectionProperty = DependencyProperty.Register("InlineCollection", typeof(InlineCollection), typeof(InlinesBindingRichTextBox), new UIPropertyMetadata((sender, args) =>
        {
            InlinesBindingRichTextBox inlinesBindingRichTextBox = sender as InlinesBindingRichTextBox;
            if (inlinesBindingRichTextBox != null)
            {



                Paragraph paragraph = new Paragraph();

                InlineCollection inlineCollection = args.NewValue as InlineCollection;
                if (inlineCollection != null)
                {
                    if (paragraph.Inlines != null)
                    {
                        // The inlines are copied to a list first, so the source collection is not
                        // enumerated while its items are added to the new paragraph.
                        paragraph.Inlines.AddRange(inlineCollection.ToList());
                    }

                }


                inlinesBindingRichTextBox.Document.Blocks.Clear();
                inlinesBindingRichTextBox.Document.Blocks.Add(paragraph);

            }
        }));
    }
}
