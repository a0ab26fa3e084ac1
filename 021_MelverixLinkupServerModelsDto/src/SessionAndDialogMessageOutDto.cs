/*
 * Session output extended with that session's dialog messages as a list of message outputs.
 */
using System.Collections.Generic;

namespace Melverix.Linkup.Server.Models.Dto
{
    public class SessionAndDialogMessageOutDto : SessionOutDto
    {
        public virtual List<DialogMessageOutDto> DialogMessage { get; set; }
    }
}
