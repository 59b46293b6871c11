// Stand-in for Microsoft.Practices.ObjectBuilder, which no package registry serves:
// the [CreateNew] attribute, which WorkItem.SmartParts.AddNew honours.
using System;

namespace Microsoft.Practices.ObjectBuilder
{
    /// <summary>
    /// Marks a property that gets a newly built object
    /// </summary>
    [AttributeUsage( AttributeTargets.Property )]
    public class CreateNewAttribute : Attribute
    {
    }
}
