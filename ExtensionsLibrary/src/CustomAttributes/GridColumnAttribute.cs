namespace ExtensionsLibrary.CustomAttributes;

/// <summary>
/// Describes the grid column that shows a property: its caption, the field it binds and its width.
/// </summary>
[AttributeUsage(AttributeTargets.Property)]
public class GridColumnAttribute : Attribute
{
    public GridColumnAttribute(string caption)
    {
        Caption = caption;
    }

    public string Caption { get; set; }
    public string FieldName { get; set; }
    public string Width { get; set; }
}
