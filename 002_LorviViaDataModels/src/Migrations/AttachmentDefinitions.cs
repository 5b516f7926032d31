using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace LorviVia.DataModels.Migrations
{
    /// <inheritdoc />
    public partial class AttachmentDefinitions : Migration
    {
       
    }
}
