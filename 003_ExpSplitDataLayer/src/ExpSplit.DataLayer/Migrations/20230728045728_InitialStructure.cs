using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace ExpSplit.DataLayer.Migrations
{
    /// <inheritdoc />
    public partial class InitialStructure : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder) { }
    }
}
