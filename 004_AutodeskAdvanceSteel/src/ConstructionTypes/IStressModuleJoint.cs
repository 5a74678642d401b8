using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.StructuralAnalysis;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Autodesk.AdvanceSteel.ConstructionTypes
{
    /// <summary>
    /// A joint seen by the stress-analysis module. It exchanges rule parameters, efforts and module
    /// data with the calculation.
    /// </summary>
    public interface IStressModuleJoint
    {
        public IEnumerable<FilerObject> InputObjects { get; }

        public IEnumerable<FilerObject> CreatedObjects { get; }

        /// <summary>
        /// Return The name of the joint in the connection
        /// </summary>
        public string JointName { get; }

        /// <summary>
        /// Return if the module need the detailed torsor description.
        /// </summary>
        public bool UseDetailedTorsors { [return: MarshalAs(UnmanagedType.U1)] get; }

        /// <summary>
        /// File path which tells NSA module to output NSA data.
        /// If this method returns empty string then NSA data won't be generated and NSA module results for connection won't be available.
        /// </summary>
        public string ModuleOutputFileName { get; }

        /// <summary>
        /// Returns module data stored under a module or standard id and a data id.
        /// setNSAModuleSpecificData writes the same pair.
        /// </summary>
        public object getNSAModuleSpecificData(string strModuleNormId, string strDataId);

        /// <summary>
        /// The method is called before the rule execution. The method is returning the value of the rule parameter vith the given name.
        /// </summary>
        /// <param name = "strParamName">The rule parameter name</param>
        /// <returns> a boxed object with the rule parameter value</returns>
        public object getRuleParameterValue(string strParamName);

        /// <summary>
        /// The method is called after the rule execution . The method is setting the value of the rule parameter with the given name
        /// </summary>
        /// <param name = "strParamName">The rule parameter name</param>
        /// <param name = "data"> the value to be set for the rule parameter</param>
        public int setRuleParameterValue(object data, string strParamName);

        /// <summary>
        /// Efforts are keyed by module and standard.
        /// </summary>
        public Effort[] GetNSAModuleEfforts(string moduleId, string standardId);
        /// <summary>
        /// Replaces all efforts stored for the module and standard pair with the given array.
        /// </summary>
        public void ReplaceNSAModuleEfforts(string moduleId, string standardId, Effort[] efforts);

        public int setNSAModuleSpecificData(string strModuleNormId, string strDataId, object data);

        /// <summary>
        /// The method returns the number of Node input sets namely the number of torsors, knowing that a torsor is a NSA effort and the associated steel elements which receive this effort. 
        /// This info is obtained from the NSA and is part of the rule parameter or connection parameter.
        /// </summary>
        /// <param name = "nodeInputObject">  It is the filer object description of the node support. Node input objects are: column and base plate, column base and foundation plate. </param>
        /// <param name = "strNodeInputObjectId1"> It is the id as string of the support element. Same as the first element of the pair set of array </param>
        /// <param name = "strNodeInputObjectId2"> It is the id as string of the structure element to which the support element is attached. Same as the second element of the pair set of arrays strNodeInputobjectId1, strNodeInputObjectId2</param>
        public int GetNodeInputObjectIds(FilerObject nodeInputObject, ref string strNodeInputObjectId1, ref string strNodeInputObjectId2);

        /// <summary>
        /// Get the efforts sets count  pair hosted by id string description. Array of efforts sets  - each index containig one load set: axial, shear. moments etc.
        /// </summary>
        public int GetNodeEffortSetsLengthAtId(string strNodeInputObjectId);

        /// <summary>
        /// Get the efforts sets count  pair hosted by id string description. Array of efforts sets  - each index containig one Effort- effort structure.
        /// </summary>
        /// <param name = "StrNodeInputObjectId"> any of strNodeObjectInputId1 or strNodeObjecttInputId2. It is the primary id for the list of efforts</param>
        /// <param name = "effortSetIndex">  indexing the efforts sets list inside the efforts set array </param>
        public Effort GetNodeEffortSetAtId(string StrNodeInputObjectId, int effortSetIndex);
    }
}
