/*
 * Maps one row of tb_ATTACHMENTS. Each row is a file stored as bytes, tied to a SubscriptionForm
 * and to the AttachmentDefinition that describes its kind, with optional signed bytes and sign
 * text beside it. SubscriptionForm reaches these rows through its Attachments collection.
 */
using System.ComponentModel.DataAnnotations.Schema;
using MY.ApiCore.MinimalApi.Attributes;
using MY.ApiCore.Models;

namespace LorviVia.DataModels.DataModels
{
    [Table("tb_ATTACHMENTS")]
    [EndpointDefinition(AutomaticEndpointCreation = false, AutomaticMapping = true, DtoType = typeof(Shared.DTOs.AttachmentDto),RequireAuthorization =false)]
    public class Attachment : TenantModel
    {
        [Column("ATTACHMENT_DEFINITION_ID")]
        public int AttachmentDefinitionId { get; set; }

        [ForeignKey(nameof(AttachmentDefinitionId))]
        public virtual AttachmentDefinition? AttachmentDefinition { get; set; }

        [Column("SUBSCRIPTION_FORM_ID")]
        public int SubscriptionFormId { get; set; }

        [ForeignKey(nameof(SubscriptionFormId))]
        public virtual SubscriptionForm? SubscriptionForm { get; set; }

        [Column("SIGNED_CONTENTS")]
        public byte[]? SignedContents { get; set; }

        [Column("SIGN_INFO")]
        public string? SignInfo { get; set; }

        /// <summary>
        /// A new attachment starts with an empty byte array and the PDF MIME type, so FileContents
        /// is not null on a fresh instance.
        /// </summary>
        [Column("FILE_CONTENTS")]
        public byte[] FileContents { get; set; } = Array.Empty<byte>();

        [Column("FILE_MIME_TIPE")]
        public string FileMimeType { get; set; } = "application/pdf";
    }
}
