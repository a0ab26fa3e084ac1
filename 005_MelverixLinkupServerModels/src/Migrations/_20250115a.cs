/*
 * Undoes this migration by dropping tables one at a time, which deletes every row they hold along
 * with the schema. The DropTable calls are queued on the migration builder and run in the order
 * written. They start with the settings, log and link tables, then end with a short run from
 * Session to Domain. Each table whose name starts with or includes a later table's name, such as
 * SiteSettings_Misc and Site, is dropped before that later table.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Melverix.Linkup.Server.Models.Migrations
{
    /// <inheritdoc />
    public partial class _20250115a : Migration
    {
        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The generated DROP TABLE statement has no existence check, so each name must match a
            // table that exists, spelled exactly as it stands. If a table is missing, the
            // statement fails.
            migrationBuilder.DropTable(
                name: "Admin");

            migrationBuilder.DropTable(
                name: "Blocked");

            migrationBuilder.DropTable(
                name: "ClientException");

            migrationBuilder.DropTable(
                name: "Contact");

            migrationBuilder.DropTable(
                name: "CustomerCount");

            migrationBuilder.DropTable(
                name: "CustomerUILanguage");

            migrationBuilder.DropTable(
                name: "CustomerWebpageVisitationTrack");

            migrationBuilder.DropTable(
                name: "DialogMessage");

            migrationBuilder.DropTable(
                name: "DictionaryItem");

            migrationBuilder.DropTable(
                name: "FavouriteFile");

            migrationBuilder.DropTable(
                name: "LeaveMessage");

            migrationBuilder.DropTable(
                name: "OfficialInformation");

            migrationBuilder.DropTable(
                name: "OpenApiCallLog");

            migrationBuilder.DropTable(
                name: "PublishedClientVersion");

            migrationBuilder.DropTable(
                name: "QuicklyReplyItem");

            migrationBuilder.DropTable(
                name: "RobotExternalApiSettings");

            migrationBuilder.DropTable(
                name: "RobotItem");

            migrationBuilder.DropTable(
                name: "RobotSettings");

            migrationBuilder.DropTable(
                name: "RoleAuthorization");

            migrationBuilder.DropTable(
                name: "RoleStaff");

            migrationBuilder.DropTable(
                name: "SiteLoginAppointedStaff");

            // The SiteSettings_ tables sit together and are all dropped before Site near the end
            // of the list.
            migrationBuilder.DropTable(
                name: "SiteSettings_AutoGreetings");

            migrationBuilder.DropTable(
                name: "SiteSettings_CustomerFillInFieldBeforeStart");

            migrationBuilder.DropTable(
                name: "SiteSettings_CustomerUILanguage");

            migrationBuilder.DropTable(
                name: "SiteSettings_FakeCustomerWaitingQueue");

            migrationBuilder.DropTable(
                name: "SiteSettings_LeaveMessageContentTemplate");

            migrationBuilder.DropTable(
                name: "SiteSettings_MiniWebChat");

            migrationBuilder.DropTable(
                name: "SiteSettings_Misc");

            migrationBuilder.DropTable(
                name: "SiteSettings_Translation");

            migrationBuilder.DropTable(
                name: "SiteSettings_WebChatMisc");

            migrationBuilder.DropTable(
                name: "SiteSettings_WebChatOpeningGreetings");

            migrationBuilder.DropTable(
                name: "SiteSettings_WebChatStyle");

            migrationBuilder.DropTable(
                name: "SiteSettings_WebLeaveMessage");

            migrationBuilder.DropTable(
                name: "SiteSettings_WebPagePlugIn");

            migrationBuilder.DropTable(
                name: "SkillGroupSettings");

            migrationBuilder.DropTable(
                name: "SkillGroupStaff");

            migrationBuilder.DropTable(
                name: "SocketClientConnectLog");

            migrationBuilder.DropTable(
                name: "StaffClientWebPagePlugIn");

            migrationBuilder.DropTable(
                name: "StaffLoginHistory");

            // The StaffPersonalSettings_ and StaffSettings_ tables, StaffLoginHistory and
            // StaffClientWebPagePlugIn all go before Staff further down.
            migrationBuilder.DropTable(
                name: "StaffPersonalSettings_MobileWebChatOpeningGreetings");

            migrationBuilder.DropTable(
                name: "StaffPersonalSettings_Remind");

            migrationBuilder.DropTable(
                name: "StaffPersonalSettings_WebChatOpeningGreetings");

            migrationBuilder.DropTable(
                name: "StaffSettings_Operation");

            migrationBuilder.DropTable(
                name: "TabooWords");

            // Session and every table after it are dropped only once the long list above is gone.
            // If a table above holds a foreign key to one of these, it must be dropped first, so a
            // new drop belongs above this point unless nothing references its table.
            migrationBuilder.DropTable(
                name: "Session");

            migrationBuilder.DropTable(
                name: "Dictionary");

            migrationBuilder.DropTable(
                name: "OpenApiCaller");

            migrationBuilder.DropTable(
                name: "QuicklyReplyCategory");

            migrationBuilder.DropTable(
                name: "Role");

            // Customer comes after CustomerCount, CustomerUILanguage and
            // CustomerWebpageVisitationTrack, which carry its name as a prefix.
            migrationBuilder.DropTable(
                name: "Customer");

            migrationBuilder.DropTable(
                name: "SkillGroup");

            // CustomerCategory and CustomerImportentLevel follow Customer.
            migrationBuilder.DropTable(
                name: "CustomerCategory");

            migrationBuilder.DropTable(
                name: "CustomerImportentLevel");

            // Staff follows RoleStaff, SkillGroupStaff and SiteLoginAppointedStaff as well as the
            // Staff-prefixed tables.
            migrationBuilder.DropTable(
                name: "Staff");

            // Site is dropped after SiteSettings_ tables, SiteLoginAppointedStaff and Staff.
            migrationBuilder.DropTable(
                name: "Site");

            migrationBuilder.DropTable(
                name: "Organization");

            // Domain is the last drop in Down, so the tables above it are already gone when it is
            // removed.
            migrationBuilder.DropTable(
                name: "Domain");
        }
    }
}
