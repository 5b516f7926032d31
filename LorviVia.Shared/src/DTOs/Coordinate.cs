namespace LorviVia.Shared.DTOs;

/// <summary>
/// Latitude and longitude are kept as strings, so any numeric checks or parsing happen outside this
/// type.
/// </summary>
public class Coordinate
{
    public int Id { get; set; }
    public string Latitude { get; set; } = default!;
    public string Longitude { get; set; } = default!;
    /// <summary>
    /// The central meridian of the map zone that the coordinates are given in.
    /// </summary>
    public string MiddleLongitude { get; set; } = default!;
    public decimal Distance { get; set; }
    public string TwoSidesLatitude { get; set; } = default!;
    public string TwoSidesLongitude { get; set; } = default!;
    /// <summary>
    /// The default! here has no effect on a decimal, which already defaults to zero.
    /// </summary>
    public decimal SubstationDistance { get; set; } = default!;
}
