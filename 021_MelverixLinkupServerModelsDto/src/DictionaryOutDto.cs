using System.Collections.Generic;

namespace Melverix.Linkup.Server.Models.Dto
{
    public class DictionaryOutDto : BaseOutModelDto
    {
        public string Name { get; set; }
    }

    /// <summary>
    /// The dictionary together with its items.
    /// </summary>
    public class DictionaryWithItemOutDto : DictionaryOutDto
    {
        public List<DictionaryItemOutDto> Items { get; set; }
    }
}
