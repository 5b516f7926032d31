/*
 * An uploaded file's name and raw content. FileBytes stays null until it is set.
 */
namespace LorviVia.Shared.DTOs;

public class UploadedFile
{
    public string FileName { get; set; } = string.Empty;
    public byte[] FileBytes { get; set; } = default!;
}
