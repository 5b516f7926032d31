/*
 * Error details that can be returned to a client: type, title, optional status code and trace id.
 */
namespace LorviVia.Shared.DTOs;

public record ErrorDto
{
    public string? Type { get; set; }
    public string? Title { get; set; }
    public int? StatusCode { get; set; }
    public string? TraceId { get; set; }
}
