/*
 * Exposes four MCP prompts, one per modeling language, each returning a block of rule text stored
 * as a string resource. Each method reads a property of the generated Resources class, which looks
 * the key up through a lazily created ResourceManager, using the Culture override or the current
 * UI culture while that override is null.
 */
using System.ComponentModel;
using ModelContextProtocol.Server;

namespace MCP3.Prompts;

// Prompts
[McpServerPromptType, Description("Rules to create elements, connectors and diagrams.")]
internal class CreationRulePrompts
{
    [McpServerPrompt(Name = "UML_creation_rules", Title = "Creation rules for UML"),
        Description("Prompts for UML types")]
    public static string UMLRules()
    {
        // If the key were missing from the resources, GetString would return null, so the prompt
        // would return null rather than throw.
        return Properties.Resources.UML_rule;
    }

    [McpServerPrompt(Name = "SysML_creation_rules", Title = "Creation rules for SysML 1.5"),
        Description("Prompts for SysML 1.5 types")]
    public static string SysMLRules()
    {
        return Properties.Resources.SysML_rule;
    }

    [McpServerPrompt(Name = "BPMN_creation_rules", Title = "Creation rules for BPMN 2.0"),
        Description("Prompts for BPMN 2.0 types")]
    public static string BPMNRules()
    {
        return Properties.Resources.BPMN_rule;
    }

    [McpServerPrompt(Name = "Archimate_creation_rules", Title = "Creation rules for subset of Archimate 3.2"),
        Description("Prompts for subset of Archimate 3.2 types")]
    public static string ArchimateRules()
    {
        return Properties.Resources.Archimate_rule;
    }
}
