/*
 * Maps a row of def_ATTACHMENTS that describes one kind of attachment: its AttachmentType and
 * three flags, IsRequired, IsMultiple and IsMerged. Attachment rows point to it through
 * AttachmentDefinitionId.
 */
using System.ComponentModel.DataAnnotations.Schema;
using LorviVia.Shared.Core;
using MY.ApiCore.MinimalApi.Attributes;
using MY.ApiCore.Models;
namespace LorviVia.DataModels.DataModels
{
    [Table("def_ATTACHMENTS")]
    [EndpointDefinition(AutomaticEndpointCreation = false, AutomaticMapping = true, DtoType = typeof(Shared.DTOs.AttachmentDefinitionDto),RequireAuthorization =false)]    
    public class AttachmentDefinition : BaseModel
    {
        [Column("ATTACHMENT_TYPE")]
        public AttachmentType AttachmentType { get; set; }

        [Column("IS_REQUIRED")]
        public bool IsRequired { get; set; }

        [Column("IS_MULTIPLE")]
        public bool IsMultiple { get; set; }

        [Column("IS_MERGED")] 
        public bool IsMerged { get; set; }
    }
}
