#nullable disable

namespace LorviVia.DataModels.Migrations
{
    /// <inheritdoc />
    public partial class SignedAttachmentContent : Microsoft.EntityFrameworkCore.Migrations.Migration
    {
    }
}
