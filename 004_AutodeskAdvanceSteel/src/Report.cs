using System.Xml.Serialization;
using System;
using System.Collections.Generic;

/// <summary>
/// Holds info about specific error detected
/// </summary>
[Serializable]
public class ReportItem
{
    /// <summary>
    /// Numerical Id of the Error
    /// </summary>
    public int Id;

    /// <summary>
    /// Uids of the elements
    /// </summary>
    [XmlArrayItem("Uid")]
    public List<Guid> Uids;

    /// <summary>
    /// Specific Properties
    /// </summary>
    [XmlArrayItem("Property")]
    public List<ReportItem.Property> Properties;

    /// <summary>
    /// List of Errors
    /// </summary>
    [XmlArrayItem("Error")]
    public List<string> Errors;

    /// <summary>
    /// Container for specific Properties of each error
    /// </summary>
    [Serializable]
    public class Property {
        /// <summary>
        /// Name of the property.
        /// </summary>
        public string Name; 
        
        /// <summary>
        /// Value of this property
        /// </summary>
        public string Value;

        /// <summary>
        /// Constructor for the Type
        /// </summary>
        /// <param name="name">Name of the property</param>
        /// <param name="value">String representation of the value</param>
        public Property(string name, string value) 
        { 
            // Stores the strings as given; null values are allowed and serialise as missing
            // elements.
            Name = name; 
            Value = value;
        }

        /// <summary>
        /// Parameterless constructor required by XmlSerializer to rebuild items on read.
        /// </summary>
        public Property(){
        }
    }


}


/// <summary>
/// Root of a check report; XmlArrayItem makes each element of Items serialise as an Item element,
/// and a null list is omitted, not written empty.
/// </summary>
[Serializable]
public class Report
{
    // Type of the report
    public int Type;

    [XmlArrayItem("Item")]
    public List<ReportItem> Items;
}
