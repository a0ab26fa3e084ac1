/*
 * One entry of a dictionary: its display Text, its integer Value and its NumericalOrder, linked to
 * the dictionary by DictionaryId.
 */
using System;

namespace Melverix.Linkup.Server.Models.Dto
{
    public class DictionaryItemOutDto : BaseOutModelDto
    {
        public Guid DictionaryId { get; set; }

        public string Text { get; set; }

        public int Value { get; set; }

        public int NumericalOrder { get; set; }
    }
}
