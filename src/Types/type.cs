/*
 * Fixed sets of choices for directions, connector styles, scopes and target kinds. Members take
 * integer values from zero in declaration order, so reordering them changes any numeric form they
 * are serialized with.
 */
using System.Text.Json.Serialization;

namespace MCP3.Types;

internal enum Direction
{
    Unspecified,
    FromSourceToTarget,
    FromTargetToSource,
    BothDirection
}

internal enum ConnectorStyle
{
    Default,
    OrthogonalSquare,
    OrthogonalRounded
}

internal enum Scope
{
    Public,
    Protected,
    Private,
    Package
}

internal enum TargetType
{
    Package,
    Diagram,
    Element,
    Connector,
    Message,
    Attribute,
    Operation,
    Parameter
}

internal enum TargetTagType
{
    PackageTaggedValue,
    ElementTaggedValue,
    ConnectorTaggedValue,
    AttributeTaggedValue,
    OperationTaggedValue
}
