using Microsoft.EntityFrameworkCore.Migrations;

#pragma warning disable 1591

namespace Melverix.Linkup.Server.Models.Migrations
{
    public partial class _20250115a : Migration
    {
    }
}
