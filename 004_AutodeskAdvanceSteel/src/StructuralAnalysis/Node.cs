/*
 * Wraps a native structural analysis node and forwards its operations to Tunnels functions,
 * treating the inherited filer object pointer as a node pointer. Two static helpers move between a
 * node and an auto construction object, checking each resolved wrapper with IsKindOf before
 * casting. Instance methods manage drivers, joint relations, per-element information keyed by
 * NodeElemKey, and efforts stored under those keys. Every member first checks the native pointer
 * and any reference argument; when a check fails it skips the native call and returns 0, null or a
 * default status.
 */
using System;
using System.Runtime.InteropServices;
using AstCommonEnums;
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.CADLink.Database;
using Autodesk.AdvanceSteel.ConstructionTypes;
using Autodesk.AdvanceSteel.CADLink;

namespace Autodesk.AdvanceSteel.StructuralAnalysis
{
    public class Node : PassiveConstructionObject
    {
        /// <summary>
        /// Identifies which end of an element a key refers to; NotSet is -1, the value
        /// NodeElemKey.ElementEnd returns without a native key.
        /// </summary>
        public enum eNodeElemEnd
        {
            NotSet = -1,
            StartNode = 0,
            EndNode = 1,
            InNode = 2,
            OutNode = 3,
        }
        /// <summary>
        /// Node states numbered from 0; NodeUnknownStatus is also what Status returns when no
        /// native object exists.
        /// </summary>
        public enum eNodeStatus
        {
            NodeUnknownStatus = 0,
            NodeWithoutConnection,
            NodeSupported,
            NodeNotSupported
        }
        public override FilerObject.eObjectType Type()
        {
            return FilerObject.eObjectType.kNode;
        }
        /// <summary>
        /// Returns true for kNode and otherwise defers to PassiveConstructionObject.
        /// </summary>
        public override bool IsKindOf(FilerObject.eObjectType objType)
        {
            if (objType.Equals(FilerObject.eObjectType.kNode))
            {
                return true;
            }
            return base.IsKindOf(objType);
        }
        #region Internal life cycle
        internal unsafe Node(ASObjectsAPI.FilerObject* pTrueObj) : base(pTrueObj)
        {
        }
        #endregion

        /// <summary>
        /// Fetches the native first node of the given object and resolves it through
        /// FilerObject.GetFilerObject. Null comes back when the argument is null, no first node
        /// exists, or the resolved object is not a node.
        /// </summary>
        public static unsafe Node GetAdjacentNode(AutoConstructionObject pAutoConstructionObject)
        {
            FilerObject filerObject;
            Node result = null;
            if (pAutoConstructionObject != null)
            {
                // The argument's filer pointer is cast to an auto construction object pointer
                // without any check that it really is one.
                ASObjectsAPI.AutoConstructionObject* pAutoCO = (ASObjectsAPI.AutoConstructionObject*)pAutoConstructionObject.GetFilerObject();
                ASObjectsAPI.Node* ptr = Tunnels.GetAutoConstructionObjectFirstNodeTunnel(pAutoCO);
                if (0L != (long)ptr)
                {
                    filerObject = FilerObject.GetFilerObject((ASObjectsAPI.FilerObject*)ptr);
                    // The IsKindOf test keeps the cast below from throwing when the resolved
                    // object is some other type.
                    if (filerObject != null && filerObject.IsKindOf(FilerObject.eObjectType.kNode))
                    {
                        result = (Node)filerObject;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Does the reverse lookup: the native node's original object is resolved and returned only
        /// if it is an auto construction object, otherwise null.
        /// </summary>
        public static unsafe AutoConstructionObject GetAdjacentAutoConstructionObject(Node pNode)
        {
            FilerObject filerObject;
            ASObjectsAPI.AutoConstructionObject* pFilerBaseObj;
            AutoConstructionObject pAutoConstructionObject = null;
            if (pNode != null)
            {
                ASObjectsAPI.Node* pNodeObj = (ASObjectsAPI.Node*)pNode.GetFilerObject();
                pFilerBaseObj = Tunnels.GetNodeOriginalObjectTunnel(pNodeObj);
                if (0L != (long)pFilerBaseObj)
                {
                    filerObject = FilerObject.GetFilerObject((ASObjectsAPI.FilerObject*)pFilerBaseObj);
                    if (filerObject != null && filerObject.IsKindOf(FilerObject.eObjectType.kAutoConstructionObject))
                    {
                        pAutoConstructionObject = (AutoConstructionObject)filerObject;
                    }
                }
            }
            return pAutoConstructionObject;
        }
        /// <summary>
        /// Passes the id's native pointer to the native AddDriver call for this node and returns
        /// its int result, or 0 when the node pointer or the id is null.
        /// </summary>
        public unsafe int AddDriver(Autodesk.AdvanceSteel.CADLink.Database.ObjectId driverId)
        {
            int num = 0;
            if (0L != (long)this.m_pFilerObject && driverId != null)
            {
                ASObjectsAPI.FilerObject* ptr = this.m_pFilerObject;
                AstDbObjectId* nativeId = (AstDbObjectId*)driverId.Native;
                num = Tunnels.AddDriver((ASObjectsAPI.Node*)ptr, nativeId);
            }
            GC.KeepAlive(this);
            return num;
        }
        /// <summary>
        /// Mirror of AddDriver with the same null handling; 0 is returned both for skipped calls
        /// and for a native result of 0.
        /// </summary>
        public unsafe int RemoveDriver(Autodesk.AdvanceSteel.CADLink.Database.ObjectId driverId)
        {
            int num = 0;
            if (0L != (long)this.m_pFilerObject && driverId != null)
            {
                ASObjectsAPI.FilerObject* ptr = this.m_pFilerObject;
                AstDbObjectId* nativeId = (AstDbObjectId*)driverId.Native;
                num = Tunnels.RemoveDriver((ASObjectsAPI.Node*)ptr, nativeId);
            }
            GC.KeepAlive(this);
            return num;
        }
        /// <summary>
        /// Unlike RemoveJointRelation this returns nothing, so a caller cannot tell whether the
        /// relation was added or the call was skipped.
        /// </summary>
        public unsafe void AddJointRelation(AutoConstructionObject pAutoConstructionObject)
        {
            if (0L != (long)this.m_pFilerObject && pAutoConstructionObject != null)
            {
                ASObjectsAPI.AutoConstructionObject* pAutoCO = (ASObjectsAPI.AutoConstructionObject*)pAutoConstructionObject.GetFilerObject();
                Tunnels.AddJointRelation((ASObjectsAPI.Node*)this.m_pFilerObject, pAutoCO);
            }
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Returns the native result, or 0 when the node pointer or the argument is null.
        /// </summary>
        public unsafe int RemoveJointRelation(AutoConstructionObject pAutoConstructionObject)
        {
            int num = 0;
            if (0L != (long)this.m_pFilerObject && pAutoConstructionObject != null)
            {
                ASObjectsAPI.AutoConstructionObject* pAutoCO = (ASObjectsAPI.AutoConstructionObject*)pAutoConstructionObject.GetFilerObject();
                num = Tunnels.RemoveJointRelation((ASObjectsAPI.Node*)this.m_pFilerObject, pAutoCO);
            }
            GC.KeepAlive(this);
            return num;
        }

        /// <summary>
        /// Looks up the relation at nIdx natively, with no bounds check here. Null is returned for
        /// an absent node pointer, a null native result, or a resolved object that is not an auto
        /// construction object.
        /// </summary>
        public unsafe AutoConstructionObject GetJointRelation(int nIdx)
        {
            FilerObject result;
            ASObjectsAPI.AutoConstructionObject* ptr2;
            ASObjectsAPI.FilerObject* ptr = this.m_pFilerObject;
            if (0L != (long)ptr)
            {
                ptr2 = Tunnels.GetJointRelation((ASObjectsAPI.Node*)ptr, nIdx);
                if (0L != (long)ptr2)
                {
                    result = FilerObject.GetFilerObject((ASObjectsAPI.FilerObject*)ptr2);
                    if (result != null && result.IsKindOf(FilerObject.eObjectType.kAutoConstructionObject))
                    {
                        GC.KeepAlive(this);
                        return (AutoConstructionObject)result;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Runs the native joint detection on this node and returns its int result, or 0 without a
        /// native object.
        /// </summary>
        public unsafe int DetectJoint()
        {
            int num = 0;
            ASObjectsAPI.FilerObject* ptr = this.m_pFilerObject;
            if (0L != (long)ptr)
            {
                num = Tunnels.DetectJoint((ASObjectsAPI.Node*)ptr);
            }
            GC.KeepAlive(this);
            return num;
        }

        /// <summary>
        /// Hands the info's native pointer to the node; nothing happens when the node pointer or
        /// the info is null.
        /// </summary>
        public unsafe void AddElementInfo(NodeElemInfo elemInfo)
        {
            ASObjectsAPI.FilerObject* ptr = this.m_pFilerObject;
            if (0L != (long)ptr && elemInfo != null)
            {
                ASObjectsAPI.FilerObject* target = ptr;
                ASObjectsAPI.NodeElemInfo* native = elemInfo.Native;
                Tunnels.AddElementInfo((ASObjectsAPI.Node*)target, native);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Finds the info stored for the key; each successful call builds a new NodeElemInfo around
        /// the returned pointer, so two calls yield two distinct wrappers.
        /// </summary>
        public unsafe NodeElemInfo GetElementInfo(NodeElemKey elemKey)
        {
            ASObjectsAPI.NodeElemInfo* ptr3;
            ASObjectsAPI.FilerObject* ptr = this.m_pFilerObject;
            NodeElemInfo result = null;
            if (0L != (long)ptr && elemKey != null)
            {
                ASObjectsAPI.FilerObject* target = ptr;
                ASObjectsAPI.NodeElemKey* native = elemKey.Native;
                ptr3 = Tunnels.GetElementInfo((ASObjectsAPI.Node*)target, native);
                if (0L != (long)ptr3)
                {
                    result = new NodeElemInfo(ptr3);
                }
            }
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Needs both key and info non-null; otherwise the call is skipped and 0 is returned.
        /// </summary>
        public unsafe int SetElementInfo(NodeElemKey elemKey, NodeElemInfo elemInfo)
        {
            ASObjectsAPI.FilerObject* ptr = this.m_pFilerObject;
            int num = 0;
            if (0L != (long)ptr && elemKey != null && elemInfo != null)
            {
                ASObjectsAPI.FilerObject* target = ptr;
                ASObjectsAPI.NodeElemKey* native = elemKey.Native;
                ASObjectsAPI.NodeElemInfo* native2 = elemInfo.Native;
                num = Tunnels.SetElementInfo((ASObjectsAPI.Node*)target, native, native2);
            }
            GC.KeepAlive(this);
            return num;
        }

        /// <summary>
        /// Same checks and wrapping as GetElementInfo, but goes through the native remove call; a
        /// null native result gives null.
        /// </summary>
        public unsafe NodeElemInfo RemoveElementInfo(NodeElemKey elemKey)
        {
            ASObjectsAPI.NodeElemInfo* ptr3;
            ASObjectsAPI.FilerObject* ptr = this.m_pFilerObject;
            NodeElemInfo result = null;
            if (0L != (long)ptr && elemKey != null)
            {
                ASObjectsAPI.FilerObject* target = ptr;
                ASObjectsAPI.NodeElemKey* native = elemKey.Native;
                ptr3 = Tunnels.RemoveElementInfo((ASObjectsAPI.Node*)target, native);
                if (0L != (long)ptr3)
                {
                    result = new NodeElemInfo(ptr3);
                }
            }
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Reads the effort at nIdx under the key; nIdx is not checked against GetEffortLength
        /// here, and a null native result yields null rather than an empty Effort.
        /// </summary>
        public unsafe Effort GetEffort(NodeElemKey elemKey, int nIdx)
        {
            ASObjectsAPI.Effort* ptr3;
            ASObjectsAPI.FilerObject* ptr = this.m_pFilerObject;
            Effort result = null;
            if (0L != (long)ptr && elemKey != null)
            {
                ASObjectsAPI.FilerObject* target = ptr;
                ASObjectsAPI.NodeElemKey* native = elemKey.Native;
                ptr3 = Tunnels.GetEffort((ASObjectsAPI.Node*)target, native, nIdx);
                if (0L != (long)ptr3)
                {
                    result = new Effort(ptr3);
                }
            }
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Passes the key and the effort's native pointer to the native add call; 0 is returned
        /// when the node pointer, key or effort is null.
        /// </summary>
        public unsafe int AddEffort(NodeElemKey elemKey, Effort effort)
        {
            ASObjectsAPI.FilerObject* ptr = this.m_pFilerObject;
            int num = 0;
            if (0L != (long)ptr && elemKey != null && effort != null)
            {
                ASObjectsAPI.FilerObject* target = ptr;
                ASObjectsAPI.NodeElemKey* native = elemKey.Native;
                ASObjectsAPI.Effort* native2 = effort.Native;
                num = Tunnels.AddEffort((ASObjectsAPI.Node*)target, native, native2);
            }
            GC.KeepAlive(this);
            return num;
        }

        /// <summary>
        /// Replaces by index through the native call; the index goes through unchecked, and the
        /// same three null checks as AddEffort apply.
        /// </summary>
        public unsafe int SetEffort(NodeElemKey elemKey, int nIdx, Effort effort)
        {
            ASObjectsAPI.FilerObject* ptr = this.m_pFilerObject;
            int num = 0;
            if (0L != (long)ptr && elemKey != null && effort != null)
            {
                ASObjectsAPI.FilerObject* target = ptr;
                ASObjectsAPI.NodeElemKey* native = elemKey.Native;
                ASObjectsAPI.Effort* native2 = effort.Native;
                num = Tunnels.SetEffort((ASObjectsAPI.Node*)target, native, nIdx, native2);
            }
            GC.KeepAlive(this);
            return num;
        }

        /// <summary>
        /// Only the node pointer and key are checked; nIdx is forwarded as is.
        /// </summary>
        public unsafe int RemoveEffort(NodeElemKey elemKey, int nIdx)
        {
            ASObjectsAPI.FilerObject* ptr = this.m_pFilerObject;
            int num = 0;
            if (0L != (long)ptr && elemKey != null)
            {
                ASObjectsAPI.FilerObject* target = ptr;
                ASObjectsAPI.NodeElemKey* native = elemKey.Native;
                num = Tunnels.RemoveEffort((ASObjectsAPI.Node*)target, native, nIdx);
            }
            GC.KeepAlive(this);
            return num;
        }

        /// <summary>
        /// Returns the native effort count for the key, or 0 when the node pointer or key is null,
        /// which reads the same as a key with no efforts.
        /// </summary>
        public unsafe int GetEffortLength(NodeElemKey elemKey)
        {
            ASObjectsAPI.FilerObject* ptr = this.m_pFilerObject;
            int num = 0;
            if (0L != (long)ptr && elemKey != null)
            {
                ASObjectsAPI.FilerObject* target = ptr;
                ASObjectsAPI.NodeElemKey* native = elemKey.Native;
                num = Tunnels.GetEffortLength((ASObjectsAPI.Node*)target, native);
            }
            GC.KeepAlive(this);
            return num;
        }

 
        /// <summary>
        /// Status is converted by integer value in both directions, so eNodeStatus must keep the
        /// same numbering as the native node status enum.
        /// </summary>
        public unsafe Node.eNodeStatus Status
        {
            get
            {
                ASObjectsAPI.FilerObject* ptr = this.m_pFilerObject;
                // 0 maps to NodeUnknownStatus, the value reported without a native object.
                int num = 0;
                if (0L != (long)ptr)
                {
                    num = (int)Tunnels.GetNodeStatus((ASObjectsAPI.Node*)ptr);
                }
                GC.KeepAlive(this);
                return (Node.eNodeStatus)num;
            }
            set
            {
                ASObjectsAPI.FilerObject* ptr = this.m_pFilerObject;
                if (0L != (long)ptr)
                {
                    Tunnels.SetNodeStatus((ASObjectsAPI.Node*)ptr, (ASObjectsAPI.Node.eNodeStatus)value);
                }
                GC.KeepAlive(this);
            }
        }


        /// <summary>
        /// Read-only here; 0.0 when the node has no native object.
        /// </summary>
        public unsafe double FlagPoleLength       // This is the distance from a node of the PassiveObject - it decides the size of a node ball
        {
            get
            {
                ASObjectsAPI.FilerObject* ptr = this.m_pFilerObject;
                double retVal = 0.0;
                if (0L != (long)ptr)
                {
                    retVal = Tunnels.GetFlagPoleLength((ASObjectsAPI.Node*)ptr);
                }
                GC.KeepAlive(this);
                return retVal;
            }
            
        }

        /// <summary>
        /// Read-only, with the same 0.0 default as FlagPoleLength.
        /// </summary>
        public unsafe double CircleRadius        // This is the radius of a node circle used to show a node symbol
        {
            get
            {
                ASObjectsAPI.FilerObject* ptr = this.m_pFilerObject;
                double retVal = 0.0;
                if (0L != (long)ptr)
                {
                    retVal = Tunnels.GetCircleRadius((ASObjectsAPI.Node*)ptr);
                }
                GC.KeepAlive(this);
                return retVal;
            }
        }
        /// <summary>
        /// Read-only int from the native joint relation length call; 0 without a native object.
        /// </summary>
        public unsafe int JointRelationLength
        {
            get
            {
                ASObjectsAPI.FilerObject* ptr = this.m_pFilerObject;
                int num = 0;
                if (0L != (long)ptr)
                {
                    num = Tunnels.GetJointRelationLength((ASObjectsAPI.Node*)ptr);
                }
                GC.KeepAlive(this);
                return num;
            }
        }

        /// <summary>
        /// Accept method which must be implemented for all IVisitable objects.
        /// </summary>
        /// <param name="visitor">Visitor object which analyzes this Node</param>
        public override void Accept(Autodesk.AdvanceSteel.Modelling.IVisitor visitor)
        {
            // Dispatches to visit_Node so a visitor can handle nodes separately from other passive
            // construction objects.
            visitor.visit_Node(this);
        }
        #region IDisposable implementation
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (!disposing)
            {
                base.Dispose(disposing);
            }
            else
            {
                // Node holds nothing of its own to release; the finally ensures the base class
                // disposal still runs.
                try
                {
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
        }
        #endregion
    }
}
