/*
 * Joint contract linking input objects, optionally in groups, to the objects it creates, and
 * saving or loading its state through IFiler.
 */
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.CADLink.Database;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Autodesk.AdvanceSteel.ConstructionTypes
{
    public interface IJoint
    {
        /// <summary>
        /// Chooses how Load treats existing data: override only, override and add new, or replace
        /// all.
        /// </summary>
        public enum FilerLoadOption
        {
            kOverrideOnly = 0,
            kOverrideAndAddNew = 1,
            kReplaceAll = 2,
        }

        public ObjectId Id { get; }

        public IEnumerable<FilerObject> InputObjects { get; }

        public IEnumerable<FilerObject> CreatedObjects { get; }

        public void SetInputObjects(IEnumerable<FilerObject> objects, IEnumerable<int> groupIds);

        /// <summary>
        /// get input object group, That object can be in multiply groups
        /// </summary>
        /// <returns> -1 if id is not in any group </returns>
        public int GetInputObjectGroupId(ObjectId objId);

        /// <summary>
        /// bCreationStatus crosses to native code as a single byte because of the U1 marshaling.
        /// </summary>
        public void SetCreatedObjects(IEnumerable<CreatedObjectInformation> objects, [MarshalAs ( UnmanagedType.U1)] bool bCreationStatus);

        public void UpdateDrivenConstruction();

        public void SaveData();

        public IFiler Save();

        public void Load(IFiler filer, FilerLoadOption fo);

        /// <summary>
        /// Overload without a FilerLoadOption; which option it applies is up to the implementation.
        /// </summary>
        public void Load(IFiler filer);

        public bool DefaultAttributeStateAccessible { [param: MarshalAs(UnmanagedType.U1)] set; }
    }
}
