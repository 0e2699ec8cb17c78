/*
 * Registers two MCP server prompts whose text comes straight from the project's embedded string
 * resources, one holding UML creation rules and one holding SysML creation rules.
 */
using ModelContextProtocol.Server;
using System.ComponentModel;

namespace MCP3
{
  [McpServerPromptType]
  [Description("Rules to create elements, connectors and diagrams.")]
  class UMLSysMLPrompts
  {
    /// <summary>
    /// Clients request this prompt by the Name set here, not by the method name.
    /// </summary>
    [McpServerPrompt(Name = "UML_creation_rules", Title = "Creation Rules for UML")]
    [Description("A prompt for UML types")]
    public static string UMLRules()
    {
      // The resource text is returned as is, so changing the prompt means editing the resource,
      // not this code.
      return Properties.Resources.UML_rule;
    }

    [McpServerPrompt(Name = "SysML_creation_rules", Title = "Creation Rules for SysML 1.5")]
    [Description("A prompt for SysML types")]
    public static string SysMLRules()
    {
      return Properties.Resources.SysML_rule;
    }
  }
}
