/*
 * Carries one package: a PackageID of 0 asks for a new package, created under the package given by
 * ParentPackageID. Name and Notes start empty rather than null when left out.
 */
using System.ComponentModel;
using System.Text.Json.Serialization;

namespace MCP3.Types;

internal class Package
{
    [JsonPropertyName("packageID")]
    [Description("The ID of the package. Must be 0 to create a new package.")]
    public int PackageID { get; set; }

    [JsonPropertyName("parentPackageID")]
    [Description("The ID of the package to create this package under.")]
    public int ParentPackageID { get; set; }

    [JsonPropertyName("name")]
    [Description("The name of the package.")]
    public string Name { get; set; } = "";

    [JsonPropertyName("notes")]
    [Description("The notes of the package.")]
    public string Notes { get; set; } = "";
}
