/*
 * Holds one administrator login record with a Guid key that the constructor generates, and account
 * and password text capped at 100 and 50 characters.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Melverix.Linkup.Server.Models
{
    public class Admin
    {
        [Key]
        public Guid Id { get; set; }

        [Required]
        [MaxLength(100)]
        public string Account { get; set; }

        [Required]
        [MaxLength(50)]
        public string Password { get; set; }

        public Admin()
        {
            Id = Guid.NewGuid();
        }
    }
}
