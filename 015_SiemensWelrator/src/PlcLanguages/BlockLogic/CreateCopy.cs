using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

using Siemens.Automation.Basics.Collections.Generic;
using Siemens.Automation.DomainModel;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Meta;
using Siemens.Welrator.Lang.Model.Blocks;
using Siemens.Welrator.Lang.Model.Structures;
using Siemens.Welrator.Lang.PLInternal.BlockInterface;
using Siemens.Welrator.PlcLanguages.BlockLogic.Intl;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;

namespace Siemens.Welrator.PlcLanguages.BlockLogic {
    /// <summary>
    /// Administrates creating a copy of an object.
    /// Also copies the BlockInterface related parts.
    /// </summary>
    public static class CreateCopy {

        /// <summary>
        /// Copy the object and its BlockInterface related parts.
        /// Depth copy.
        /// </summary>
        /// <param name="sourceObject">The object that should be copied. 
        /// sourceObject mustn´t be null.
        /// </param>
        /// <param name="parent">The parent of the new copied object. 
        /// parent mustn´t be null.
        /// </param>
        /// <returns>The copied object.</returns>
        public static ICoreObject CreateCopyObject(ICoreObject sourceObject, ICoreObject parent) {
            var copyObject = CreateCopyObject(sourceObject, parent, RelationId.InvalidId);
            // The interface parts are copied only after the whole object tree exists, because they
            // are linked onto the finished copy.
            CopyBlockInterfaceParts(sourceObject, copyObject);
            return copyObject;
        }

        /// <summary>
        /// Creates a copy of the given object.
        /// Depth copy.
        /// The created Object will be handled automatically 
        /// (e.g. FinishHandlings).
        /// </summary>
        /// <param name="sourceObject">The object that should be copied.
        /// sourceObject mustn´t be null.</param>
        /// <param name="parent">The parent of the object that is copied.
        /// parent mustn´t be null.</param>
        /// <param name="relId">Depicts via which RelationId the created 
        /// object will be linked to it´s parent.</param>
        ///<param name="forceTransient">Make the copied object transient 
        /// independent from the target.</param>
        /// <returns>The copied object.</returns>
        private static ICoreObject CreateCopyObject(ICoreObject sourceObject, ICoreObject parent, RelationId relId, bool forceTransient = false) {
            if (sourceObject == null) {
                throw new ArgumentNullException("sourceObject");
            }
            if (parent == null) {
                throw new ArgumentNullException("parent");
            }

            // MakeUnique is off so the copy keeps the source's attribute values as given by the
            // initializer; a transient parent, or forceTransient, always yields a transient copy.
            CreateParams crP = new CreateParams() {
                MakeUnique = false,
                Transient = forceTransient || parent.IsTransient,
                ChildRelationId = relId,
                Initializer = GenerateInitializer(sourceObject)
            };
            // The type may differ from the source's own type, so the copy is created as its online
            // counterpart.
            var sourceType = GetCreationType(sourceObject);
            var copy = parent.Context.CreateInstance(sourceType, parent, crP);
            var coreType = sourceObject.Context.Meta.GetObjectType(CoreText.FullName);

            using (var children = 
                sourceObject.GetLinkedObjects(CoreObject.Children, 
                GetLinkedObjectsFlags.IncludeDependents)) {
                foreach (ICoreObject curChild in children) {
                    RelationId newRelId = RelationId.InvalidId;

                    var childType = curChild.GetObjectType();
                    // Text children must be linked back through the same deep relation they hold
                    // in the source; the first deep relation whose linked set contains the child
                    // wins, and if none does the child is linked with InvalidId.
                    if (childType.Id == CoreText.TypeId) {
                        IRelationInfoCollection deeps = sourceObject.GetObjectType().
                            GetRelations(coreType);
                        // important to use foreach
                        foreach (IRelationInfo curDeep in deeps) {
                            if (curDeep.IsDeep) {
                                using (var test = sourceObject.GetLinkedObjects(curDeep.Id,
                                    GetLinkedObjectsFlags.IncludeDependents)) {
                                    if (test.Contains(curChild.Id)) {
                                        newRelId = curDeep.Id;
                                        break;
                                    }
                                }
                            }
                        }
                    } else if (childType.Id == InterfacePartData.TypeId) {
                        // do nothing InterfaceParts (InterfaceVersionRoot)
                        // are created by PLInternel.BlockInterface.Methods
                        continue;
                    } else if (childType.Id == Siemens.Welrator.Lang.Model.Idents.IdentBaseData.TypeId) {
                        // the derived classes are not available 
                        // by poco and are not copied
                        newRelId = Siemens.Welrator.Lang.Model.Idents.IdentContainerData.IdentCoreObjects;
                    } else if (curChild.IsTypeOf(Siemens.Welrator.Lang.Model.Idents.IdentContainerData.FullName)) {
                        // remove the existing IdentContainer from the copied CoreObject by using RemoveLinks
                        // TIAS-5261
                        Siemens.Welrator.Lang.IdentManager.DOLInternal.Utilities.IdentManagerStaticHelper.
                            RemoveExistingIdentContainerAtCopiedObject(copy, curChild);
                        newRelId = Siemens.Welrator.Lang.Model.Idents.IdentContainerData.
                            CoreObject2IdentContainer;
                    }

                    // Each child is copied depth first into the new object, with the relation id
                    // picked above or InvalidId when no branch set one.
                    var curChildCopy = CreateCopyObject(curChild, copy, newRelId);

                    // The comments part is a child of the copy and also needs the
                    // InterfaceComments link, which the child relation alone does not give.
                    if (childType.Id == InterfaceCommentsPartData.TypeId) {
                        copy.AddLink(BlockInterfaceBaseData.InterfaceComments, curChildCopy);
                    }
                }
            }

            return copy;
        }

        /// <summary>
        /// Copies the current user interface of the source object, or its
        /// current library interface if it has no user interface.
        /// </summary>
        /// <param name="sourceObject">The object that should be copied. 
        /// sourceObject mustn´t be null.
        /// </param>
        /// <param name="copyObject">The copyObject that should get  a copy of 
        /// the useInterface property of sourceObject linked to.  
        /// copyObject mustn´t be null.
        /// </param>
        private static void CopyBlockInterfaceParts(ICoreObject
            sourceObject, ICoreObject copyObject) {

            if (sourceObject == null) {
                throw new ArgumentNullException("sourceObject");
            }
            if (copyObject == null) {
                throw new ArgumentNullException("copyObject");
            }

            var sourceBindRoot = sourceObject.GetUserRootPart();
            // A missing user interface means the source only has a library interface; that root is
            // copied into the library part container of the copy's context, and the method returns
            // early.
            bool sourceIsLibrary = (sourceBindRoot == null);
            if (sourceIsLibrary) {
                //no user interface, so we use the library interface.
                sourceBindRoot = sourceObject.GetLibraryRootPart();

                var destL = InterfaceModelHelper.GetLibraryPartContainer(
                    copyObject.Context, sourceBindRoot.GetRootContext());
                var copy = destL.CopyObject(sourceBindRoot);
                
                copyObject.AddLink(BlockInterfaceBaseData.
                    CurrentLibraryInterface, copy);
                        
                return;
            }
            var destBindContainer = copyObject.GetTarget();
            // For a card reader slot target the first block interface container under the program
            // blocks folder is used, and one is created there when the folder has none.
            if (destBindContainer.IsTypeOf(CardReaderSlotData.FullName)) {
                var containerType = destBindContainer.Context.Meta.GetObjectType(
                    BlockInterfaceContainer.TypeId);
                var folder = destBindContainer.GetProgramBlocksFolder();

                using (var children = folder.GetLinkedObjects(CoreObject.Children, 
                    containerType, GetLinkedObjectsFlags.IncludeDependents)) {
                    destBindContainer = children.Count >= 1 ? children[0] :
                        BlockInterfaceContainer.CreateInstance(destBindContainer.Context, folder);
                }

            } else {
                destBindContainer = destBindContainer.GetPartContainer();
            }

            // The copied interface root takes the transience of the copy object, so both are
            // either transient or persistent together.
            var copyInterface = CopySubParts(sourceBindRoot,
                destBindContainer, copyObject.IsTransient);
            copyObject.AddLink(BlockInterfaceBaseData.
                CurrentInterface, copyInterface);
        }

        /// <summary>
        /// Creates a copy of the InterfaceVersionRoot of the given connection
        /// </summary>
        /// <param name="sourceRoot">
        /// The InterfaceVersionRoot that will be copied.
        /// </param>
        /// <param name="container">
        /// the container where the copied InterfaceVersionRoot 
        /// will be placed in.
        /// </param>
        /// <param name="forceTransient">Make the copied object transient 
        /// independent from the target.</param>
        /// <returns></returns>
        private static ICoreObject CopySubParts(ICoreObject sourceRoot,
            ICoreObject container, bool forceTransient) {

            var copy = CreateCopyObject(sourceRoot, container, RelationId.InvalidId,
                forceTransient);

            // A plain part type may carry no core relations, so its copy is returned before any
            // UsedParts links are added.
            if (copy.IsExactTypeOf(InterfacePartData.TypeId)) { //no CoreRelations allowed at the PART type itself!
                return copy;
            }

            using (var subParts = InterfaceModelHelper.GetParts(sourceRoot)) {
                foreach (var curPart in subParts) {
                    // A null entry still gets an add-then-remove of a self link on UsedParts, so
                    // the relation is touched for that slot; without it the link is not expanded
                    // on the online part.
                    if (curPart == null) {
                        //When a Part is null, we add a link with null and remove it.
                        //If we do not this link do not expanded on the onlinepart.
                        copy.AddLink(InterfaceVersionRootData.UsedParts, copy);
                        copy.RemoveLink(InterfaceVersionRootData.UsedParts, copy);
                        continue;
                    }
                    // Sub-parts are copied recursively into the same container, and each copy
                    // keeps the forceTransient of the root copy, so the whole part tree matches
                    // the copied object's transience.
                    var newChild = CopySubParts(curPart, container, forceTransient);
                    copy.AddLink(InterfaceVersionRootData.UsedParts, newChild);
                }
            }

            return copy;
        }

        /// <summary>
        /// Gets the IObjectTypeInfo for creating the copy of the given
        /// object.
        /// </summary>
        /// <param name="sourceObject">The source object.</param>
        /// <returns>A IObjectTypeInfo for use in ICoreContext.CreateInstance.</returns>
        private static IObjectTypeInfo GetCreationType(ICoreObject sourceObject) {
            var origType = sourceObject.GetObjectType();
            // Code blocks become online code blocks and user types become online user types; any
            // other type is copied unchanged.
            if (origType.IsTypeOf(CodeBlockData.FullName)) {
                return sourceObject.Context.Meta.GetObjectType(OnlineCodeBlockData.FullName);
            }
            else if (origType.IsTypeOf(UserTypeData.FullName)) {
                return sourceObject.Context.Meta.GetObjectType(OnlineUserTypeData.FullName);
            }
            return origType;
        }

        /// <summary>
        /// Builds a map from attribute set full name to attribute name and value, used to set the
        /// copy's attributes at creation.
        /// </summary>
        static private IDictionary GenerateInitializer(ICoreObject sourceObject) {
            var initializer = new PEDictionary<string, PEDictionary<string, object>>();
            foreach (IAttributeSetInfo curAttrSet in sourceObject.GetObjectType().AttributeSets) {
                var completeAttrSet = sourceObject.GetAttributeSet(
                    curAttrSet, default(GenericInterfaceMode), default(GenericAccessMode)) as IGenericAttributeSet;

                // Sets that cannot be read as generic sets, or that hold no names, add no entry.
                if (completeAttrSet == null || completeAttrSet.Names.Count == 0) {
                    continue;
                }
                var attrSetDict = new PEDictionary<string, object>(completeAttrSet.Names.Count);
                var sourceEnum = completeAttrSet.GetEnumerator();
                sourceEnum.Reset();
                while (sourceEnum.MoveNext()) {
                    var attrInfo = curAttrSet.Attributes[sourceEnum.Name];
                    // Constant attributes and attributes backed by relations are left out;
                    // relations are rebuilt by the child copy and links, not by value.
                    if (attrInfo != null && (attrInfo.IsConstant || (attrInfo.Relations != null && attrInfo.Relations.Count > 0))) {
                        continue;
                    }
                    attrSetDict.Add(sourceEnum.Name, sourceEnum.Value);
                }
                // Only sets with at least one copied value are added, so a set holding only
                // constants or relation attributes leaves no empty entry in the initializer.
                if (attrSetDict.Count > 0) {
                    initializer.Add(curAttrSet.FullName, attrSetDict);
                }
            }
            return initializer;
        }
    }
}
