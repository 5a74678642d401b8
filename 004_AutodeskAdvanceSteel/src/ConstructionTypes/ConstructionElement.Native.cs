using System.Runtime.InteropServices;
using Autodesk.AdvanceSteel.Runtime;

namespace Autodesk.AdvanceSteel.ConstructionTypes
{
	public partial class ConstructionElement
	{
		/// <summary>
		/// No construction element is driven at this level; PassiveConstructionObject asks the host.
		/// </summary>
		public virtual bool HasDrivingPassiveConstructionObject
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return false;
			}
		}

		public virtual PassiveConstructionObject DrivingPassiveConstructionObject
		{
			get
			{
				return null;
			}
		}

		/// <summary>
		/// Has the host fit the element to the working planes of its document; gives their number.
		/// </summary>
		public unsafe int AdjustGeometryToWorkingPlanes([MarshalAs(UnmanagedType.U1)] bool bUpdate)
		{
			return ASObjectsNative.AsObjConstructionElement_AdjustGeometryToWorkingPlanes((ASObjectsAPI.ConstructionElement*)m_pFilerObject, bUpdate);
		}
	}
}
