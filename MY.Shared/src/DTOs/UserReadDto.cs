/*
 * User record for reading that adds contact data, an image, a role, company and department ids
 * with their display texts, and a flag to the base fields. Four properties carry GridColumn
 * attributes giving a header, field name and width.
 */
using ExtensionsLibrary;
using ExtensionsLibrary.CustomAttributes;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace MY.Shared.DTOs;


public class UserReadDto : BaseDto
{
    /// <summary>
    /// The grid widths for Code, Info, CompanyInfo and DepartmentInfo are 20, 30, 30 and 20
    /// percent, which sum to 100.
    /// </summary>
    [JsonPropertyName("code"), GridColumn("Kullanıcı Adı", FieldName = "Code", Width = "20%")]
    public override string Code { get; set; }
    [JsonPropertyName("info"), GridColumn("Adı Soyadı", FieldName = "Info", Width = "30%")]
    public override string Info { get; set; }
    /// <summary>
    /// System.Text.Json writes a byte array as a Base64 string.
    /// </summary>
    [JsonPropertyName("image")]
    public byte[] Image { get; set; }
    [JsonPropertyName("email")]
    public string Email { get; set; }
    [JsonPropertyName("phoneNo")]
    public string PhoneNo { get; set; }
    [JsonPropertyName("role")]
    public string Role { get; set; }

    /// <summary>
    /// Non-nullable, so it reads as 0 when the JSON omits it.
    /// </summary>
    [JsonPropertyName("companyId")]
    public int CompanyId { get; set; }
    [JsonPropertyName("companyInfo"), GridColumn("Firma", FieldName = "CompanyInfo", Width = "30%")]
    public string CompanyInfo { get; set; }

    [JsonPropertyName("departmentId")]
    public int DepartmentId { get; set; }
    [JsonPropertyName("departmentInfo"), GridColumn("Birim", FieldName = "DepartmentInfo", Width = "20%")]
    public string DepartmentInfo { get; set; }

    [JsonPropertyName("isMyUser")]
    public bool IsMyUser { get; set; }

}
