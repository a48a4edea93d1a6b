/*
 * Provides raw-memory helpers for native containers and for managed callback bridges. Contiguous
 * arrays of 8-, 12-, 48- and 456-byte elements are walked from the start pointer that fck returns
 * plus an int count read at header offset 4. Their elements are destroyed one by one, and the
 * block is then handed to fdr with the element size and 4, the same pair the shown allocators pass
 * to fdq. Map helpers treat header offset 8 as the end sentinel, 12 as the root and 20 as the
 * first node; child links sit at node offsets 4 and 8, the key at 12 and the value at 16. Callback
 * setup pairs each delegate with a GCHandle slot, which must be allocated before its target is set
 * and freed afterwards, and stores the delegate's native function pointer in a second slot. Stored
 * pointers are read and written as 4-byte ints, so every offset assumes 4-byte pointers.
 */
using System;
using System.Linq;

	partial class NativeHalf
	{
		/// <summary>
		/// Destroys each 8-byte element of the array at data with fiq, then hands the block to fdr;
		/// the vector argument is not read. Example: a count of 3 gives end = begin + 24, so fiq
		/// runs at begin, begin + 8 and begin + 16 before fdr(data, 8, 4).
		/// </summary>
		internal static unsafe void FreeCategoryInfoData(acd* vector, acg* data) {
			SlAeCategoryInfo* current;
			SlAeCategoryInfo* end;
			SlAeCategoryInfo* begin = (SlAeCategoryInfo*)fck((QArrayData*)data);
			// The int at header offset 4 serves as the element count, scaled by the 8-byte stride
			// to reach one past the last element.
			end = (SlAeCategoryInfo*)((long)(*(int*)((nint)data + 4) * 8) + (nint)begin);
			current = (SlAeCategoryInfo*)fck((QArrayData*)data);
			// The guard skips the do-while when the count is 0, so an empty array gets no fiq call
			// but still reaches fdr.
			if ((nint)(current) != (nint)(end)) {
				do {
					SlAeCategoryInfo* item = current;
					// The cursor advances before fiq runs on the saved item, so the loop stops
					// exactly at end.
					current = (SlAeCategoryInfo*)((nint)(current) + 8);
					fiq(item);
				} while ((nint)(current) != (nint)(end));
			}
			// Uses the same 8 and 4 that AllocateCategoryInfoArray passes to fdq.
			fdr((QArrayData*)data, 8U, 4U);
		}


		/// <summary>
		/// Same walk as FreeCategoryInfoData but with a 12-byte stride and fio per element; a count
		/// of 2 gives end = begin + 24.
		/// </summary>
		internal static unsafe void FreeAttributeInfoData(acc* vector, acf* data) {
			SlAeAttributeInfo* current;
			SlAeAttributeInfo* end;
			SlAeAttributeInfo* begin = (SlAeAttributeInfo*)fck((QArrayData*)data);
			end = (SlAeAttributeInfo*)((long)(*(int*)((nint)data + 4) * 12) + (nint)begin);
			current = (SlAeAttributeInfo*)fck((QArrayData*)data);
			if ((nint)(current) != (nint)(end)) {
				do {
					SlAeAttributeInfo* item = current;
					current = (SlAeAttributeInfo*)((nint)(current) + 12);
					fio(item);
				} while ((nint)(current) != (nint)(end));
			}
			// The 12 and 4 pair matches DeallocateAttributeInfoArray.
			fdr((QArrayData*)data, 12U, 4U);
		}


		/// <summary>
		/// Element lookup is left entirely to fbm, whose result is reinterpreted as a pointer to an
		/// event pointer; no bounds check happens here.
		/// </summary>
		internal static unsafe SlAeEvent** EventListAt(abk* list, int index) {
			return (SlAeEvent**)fbm((QListData*)(list), index);
		}


		/// <summary>
		/// Exchanges the first 4-byte word at each location, which is the stored header pointer.
		/// Neither header is touched, so each block simply changes owner. SwapEventList and
		/// SwapListDataPointers have the same body.
		/// </summary>
		internal static unsafe void SwapListData(QListData.Data** value1, QListData.Data** value2) {
			QListData.Data* saved = (QListData.Data*)*(int*)(value1);
			*(int*)(value1) = *(int*)(value2);
			*(int*)(value2) = (int)saved;
		}


		/// <summary>
		/// Releases only the block, so elements must already be destroyed, as FreeAttributeInfoData
		/// does with fio before its own fdr call.
		/// </summary>
		internal static unsafe void DeallocateAttributeInfoArray(QArrayData* data) {
			fdr(data, 12U, 4U);
		}


		/// <summary>
		/// Returns one past the last 12-byte element, computed as in FreeAttributeInfoData; the
		/// second parameter is ignored. Paired with AttributeInfoArrayBegin, this gives the range
		/// DestructAttributeInfoRange walks.
		/// </summary>
		internal static unsafe SlAeAttributeInfo* AttributeInfoArrayEnd(acf* array, SlAeAttributeInfo* unused) {
			SlAeAttributeInfo* begin = (SlAeAttributeInfo*)fck((QArrayData*)array);
			return (SlAeAttributeInfo*)((long)(*(int*)((nint)array + 4) * 12) + (nint)begin);
		}


		/// <summary>
		/// The element start is whatever fck returns for the header; the second parameter is
		/// ignored.
		/// </summary>
		internal static unsafe SlAeAttributeInfo* AttributeInfoArrayBegin(acf* array, SlAeAttributeInfo* unused) {
			return (SlAeAttributeInfo*)fck((QArrayData*)array);
		}


		/// <summary>
		/// Category arrays use the 8-byte size, matching AllocateCategoryInfoArray.
		/// </summary>
		internal static unsafe void DeallocateCategoryInfoArray(QArrayData* data) {
			fdr(data, 8U, 4U);
		}


		/// <summary>
		/// Uses an 8-byte stride, so a count of 4 gives begin + 32.
		/// </summary>
		internal static unsafe SlAeCategoryInfo* CategoryInfoArrayEnd(acg* array, SlAeCategoryInfo* unused) {
			SlAeCategoryInfo* begin = (SlAeCategoryInfo*)fck((QArrayData*)array);
			return (SlAeCategoryInfo*)((long)(*(int*)((nint)array + 4) * 8) + (nint)begin);
		}


		internal static unsafe SlAeCategoryInfo* CategoryInfoArrayBegin(acg* array, SlAeCategoryInfo* unused) {
			return (SlAeCategoryInfo*)fck((QArrayData*)array);
		}


		/// <summary>
		/// Uses the 12-byte size that AllocateSourceInfoArray passes to fdq.
		/// </summary>
		internal static unsafe void DeallocateSourceInfoArray(QArrayData* data) {
			fdr(data, 12U, 4U);
		}


		/// <summary>
		/// ejq runs on the vector before its header pointer is read from the first word, so the
		/// returned start reflects whatever header the vector holds after that call.
		/// </summary>
		internal static unsafe SlAeCategoryInfo* CategoryInfoVectorData(acd* vector) {
			ejq(vector);
			return (SlAeCategoryInfo*)fck((QArrayData*)*(int*)vector);
		}


		/// <summary>
		/// Same order as CategoryInfoVectorData, with eij run before the header is read.
		/// </summary>
		internal static unsafe SlAeSourceInfo* SourceInfoVectorData(abx* vector) {
			eij(vector);
			return (SlAeSourceInfo*)fck((QArrayData*)*(int*)vector);
		}


		/// <summary>
		/// Reads the header's first int through dwf with relaxed ordering. Only 0 and 1 yield true;
		/// 2, or any negative value, yields false.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		internal static unsafe bool IsSourceInfoVectorDetached(abx* vector) {
			int count = dwf(*(int*)vector, std.memory_order.memory_order_relaxed);
			switch (count) {
				case 1:
				case 0:
					return true;
			}
			return false;
		}


		internal static unsafe SlAeAttributeInfo* AttributeInfoArrayData(acf* array) {
			return (SlAeAttributeInfo*)fck((QArrayData*)array);
		}


		internal static unsafe SlAeCategoryInfo* CategoryInfoArrayData(acg* array) {
			return (SlAeCategoryInfo*)fck((QArrayData*)array);
		}


		/// <summary>
		/// Requests capacity elements of 12 bytes with 4, the sizes that DestructSourceInfoRange
		/// and DeallocateSourceInfoArray assume; options is passed through unexamined.
		/// </summary>
		internal static unsafe ach* AllocateSourceInfoArray(uint capacity, ej options) {
			return (ach*)fdq(12U, 4U, capacity, options);
		}


		/// <summary>
		/// Same exchange as SwapListData, applied to two list objects whose first word is the
		/// header pointer.
		/// </summary>
		internal static unsafe void SwapEventList(abk* list, abk* other) {
			QListData.Data* saved = (QListData.Data*)*(int*)(list);
			*(int*)(list) = *(int*)(other);
			*(int*)(other) = (int)saved;
		}


		/// <summary>
		/// Calls fin on each 12-byte element in [from, to); an equal pair does nothing. The to
		/// pointer must be reachable from from in 12-byte steps, or the loop does not stop there.
		/// </summary>
		internal static unsafe void DestructSourceInfoRange(abx* vector, SlAeSourceInfo* from, SlAeSourceInfo* to) {
			if ((nint)(from) != (nint)(to)) {
				do {
					SlAeSourceInfo* item = from;
					from = (SlAeSourceInfo*)((nint)(from) + 12);
					fin(item);
				} while ((nint)(from) != (nint)(to));
			}
		}


		/// <summary>
		/// Same walk with an 8-byte stride and fiq per element.
		/// </summary>
		internal static unsafe void DestructCategoryInfoRange(acd* vector, SlAeCategoryInfo* from, SlAeCategoryInfo* to) {
			if ((nint)(from) != (nint)(to)) {
				do {
					SlAeCategoryInfo* item = from;
					from = (SlAeCategoryInfo*)((nint)(from) + 8);
					fiq(item);
				} while ((nint)(from) != (nint)(to));
			}
		}


		/// <summary>
		/// Same walk with a 12-byte stride and fio per element.
		/// </summary>
		internal static unsafe void DestructAttributeInfoRange(acc* vector, SlAeAttributeInfo* from, SlAeAttributeInfo* to) {
			if ((nint)(from) != (nint)(to)) {
				do {
					SlAeAttributeInfo* item = from;
					from = (SlAeAttributeInfo*)((nint)(from) + 12);
					fio(item);
				} while ((nint)(from) != (nint)(to));
			}
		}


		/// <summary>
		/// Hands the header to fai; the list argument is not read.
		/// </summary>
		internal static unsafe void DeallocateListData(xx* list, QListData.Data* data) {
			fai(data);
		}


		/// <summary>
		/// Performs no work for any node, so only the header passed to DeallocateListData is acted
		/// on.
		/// </summary>
		internal static unsafe void DestructListNodes(xx* list, xx.Node* node) {}


		internal static unsafe void DestructEventNode(abk* list, abk.Node* node) {}


		internal static unsafe void SwapListDataPointers(QListData.Data** _Left, QListData.Data** _Right) {
			QListData.Data* saved = (QListData.Data*)*(int*)(_Left);
			*(int*)(_Left) = *(int*)(_Right);
			*(int*)(_Right) = (int)saved;
		}


		/// <summary>
		/// Returns its argument unchanged, as do PassSourceInfo, PassListData and PassCategoryInfo.
		/// </summary>
		internal static unsafe abk* PassEventList(abk* _Arg) {
			return _Arg;
		}


		/// <summary>
		/// Runs fin, then frees 12 bytes only when bit 0 of flags is set. Flags 1 destroys and
		/// frees, flags 0 only destroys, and either way the address is returned.
		/// </summary>
		internal static unsafe void* DeleteSourceInfo(SlAeSourceInfo* info, uint flags) {
			fin(info);
			if ((flags & 1U) != 0) {
				delete(info, 12U);
			}
			return info;
		}


		/// <summary>
		/// Same pattern with fiq and an 8-byte free.
		/// </summary>
		internal static unsafe void* DeleteCategoryInfo(SlAeCategoryInfo* info, uint flags) {
			fiq(info);
			if ((flags & 1U) != 0) {
				delete(info, 8U);
			}
			return info;
		}


		/// <summary>
		/// Same pattern with fio and a 12-byte free.
		/// </summary>
		internal static unsafe void* DeleteAttributeInfo(SlAeAttributeInfo* info, uint flags) {
			fio(info);
			if ((flags & 1U) != 0) {
				delete(info, 12U);
			}
			return info;
		}


		/// <summary>
		/// Same 0-or-1 test as IsSourceInfoVectorDetached, applied to a category vector.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		internal static unsafe bool IsCategoryInfoVectorDetached(acd* vector) {
			int count = dwf(*(int*)vector, std.memory_order.memory_order_relaxed);
			switch (count) {
				case 1:
				case 0:
					return true;
			}
			return false;
		}


		/// <summary>
		/// The 8-byte element size matches the stride of DestructCategoryInfoRange.
		/// </summary>
		internal static unsafe acg* AllocateCategoryInfoArray(uint capacity, ej options) {
			return (acg*)fdq(8U, 4U, capacity, options);
		}


		internal static unsafe void DestructListNodes(xx* list, xx.Node* from, xx.Node* to) {}


		internal static unsafe SlAeSourceInfo* PassSourceInfo(SlAeSourceInfo* _Arg) {
			return _Arg;
		}


		internal static unsafe QListData.Data** PassListData(QListData.Data** _Arg) {
			return _Arg;
		}


		internal static unsafe SlAeCategoryInfo* PassCategoryInfo(SlAeCategoryInfo* _Arg) {
			return _Arg;
		}


		/// <summary>
		/// Tears down the map header held in the iterator's first word only when dwo returns false
		/// for it; otherwise nothing changes.
		/// </summary>
		internal static unsafe void ReleaseMapIterator(acs* iterator) {
			if (!dwo(*(int*)iterator)) {
				DestroyMapData((rm*)*(int*)iterator);
			}
		}


		internal static unsafe QString* MapIteratorKey(acs* iterator) {
			// The node pointer is read from iterator offset 8, and the key sits at node offset 12,
			// the same offset DestroySubTree passes to fae.
			return (QString*)(*(int*)((nint)iterator + 8) + 12);
		}


		internal static unsafe QVariant* MapIteratorValue(acs* iterator) {
			// The value sits at node offset 16, the offset DestroySubTree passes to fax.
			return (QVariant*)(*(int*)((nint)iterator + 8) + 16);
		}


		/// <summary>
		/// Compares the word at iterator offset 4 with the header address plus 8, the sentinel that
		/// MapDataEnd returns. Equal means the iterator is at the end, so the result is false.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		internal static unsafe bool MapIteratorHasNext(acs* iterator) {
			bool hasNext;
			if (*(int*)((nint)iterator + 4) == *(int*)(iterator) + 8) {
				hasNext = false;
			}
			else {
				hasNext = true;
			}
			return hasNext;
		}


		/// <summary>
		/// Same dwo guard as ReleaseMapIterator, applied to a map object's header word.
		/// </summary>
		internal static unsafe void ReleaseVariantMap(qk* map) {
			if (!dwo(*(int*)map)) {
				DestroyMapData((rm*)*(int*)map);
			}
		}


		/// <summary>
		/// Compares only the stored node pointers, so two iterators on the same map's sentinel
		/// compare equal.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		internal static unsafe bool IteratorsDiffer(qk.const_iterator* iterator, qk.const_iterator* other) {
			bool differs;
			if (*(int*)(iterator) == *(int*)(other)) {
				differs = false;
			}
			else {
				differs = true;
			}
			return differs;
		}


		/// <summary>
		/// Adds the value offset 16 to the node pointer held in the iterator's first word.
		/// </summary>
		internal static unsafe QVariant* IteratorValue(qk.const_iterator* iterator) {
			return (QVariant*)(*(int*)(iterator) + 16);
		}


		/// <summary>
		/// Adds the key offset 12 to the node pointer held in the iterator's first word.
		/// </summary>
		internal static unsafe QString* IteratorKey(qk.const_iterator* iterator) {
			return (QString*)(*(int*)(iterator) + 12);
		}


		/// <summary>
		/// The root is read from header offset 12. For a non-empty map, every key and value in the
		/// tree is destroyed recursively, and then the header and root go to fkv with 8. fkw runs
		/// for both empty and non-empty maps.
		/// </summary>
		internal static unsafe void DestroyMapData(rm* data) {
			int root = *(int*)((nint)data + 12);
			if (root != 0) {
				DestroySubTree((rr*)root);
				fkv((QMapDataBase*)data, (QMapNodeBase*)*(int*)((nint)data + 12), 8);
			}
			fkw((QMapDataBase*)data);
		}


		/// <summary>
		/// End is the sentinel address at header offset 8, computed from the header pointer without
		/// reading through it.
		/// </summary>
		internal static unsafe qk.const_iterator* MapConstEnd(qk* map, qk.const_iterator* result) {
			*(int*)(result) = *(int*)(map) + 8;
			return result;
		}


		/// <summary>
		/// With a root present, the first node comes from header offset 20. An empty map (root 0)
		/// starts at the sentinel, so begin equals MapConstEnd and a loop guarded by
		/// IteratorsDiffer runs zero times.
		/// </summary>
		internal static unsafe qk.const_iterator* MapConstBegin(qk* map, qk.const_iterator* result) {
			rm* data = (rm*)*(int*)(map);
			rr* node;
			if (*(int*)((nint)data + 12) != 0) {
				node = (rr*)*(int*)((nint)data + 20);
			}
			else {
				node = (rr*)((nint)data + 8);
			}
			*(int*)(result) = (int)node;
			return result;
		}


		/// <summary>
		/// Stores the node pointer as the iterator's only word, the form that IteratorKey,
		/// IteratorValue and IteratorsDiffer read.
		/// </summary>
		internal static unsafe qk.const_iterator* InitIterator(qk.const_iterator* iterator, rr* node) {
			*(int*)(iterator) = (int)node;
			return iterator;
		}


		/// <summary>
		/// Makes the same root check as MapConstBegin, returning the node instead of filling an
		/// iterator.
		/// </summary>
		internal static unsafe rr* MapDataBegin(rm* data) {
			if (*(int*)((nint)data + 12) != 0) {
				return (rr*)*(int*)((nint)data + 20);
			}
			return (rr*)((nint)data + 8);
		}


		/// <summary>
		/// The sentinel at header offset 8 is also where MapDataBegin lands for an empty map.
		/// </summary>
		internal static unsafe rr* MapDataEnd(rm* data) {
			return (rr*)((nint)data + 8);
		}


		internal static unsafe rr* MapDataRoot(rm* data) {
			return (rr*)*(int*)((nint)data + 12);
		}


		/// <summary>
		/// Destroys the node's key at offset 12 and value at offset 16, then recurses into the left
		/// child at offset 4 and the right child at offset 8; zero links end the recursion. No node
		/// memory is released in this body, and the recursion depth equals the tree height.
		/// </summary>
		internal static unsafe void DestroySubTree(rr* node) {
			fae((QString*)((nint)node + 12));
			fax((QVariant*)((nint)node + 16));
			uint right;
			uint left = (uint)*(int*)((nint)node + 4);
			if (left != 0) {
				DestroySubTree((rr*)left);
			}
			right = (uint)*(int*)((nint)node + 8);
			if (right != 0) {
				DestroySubTree((rr*)right);
			}
		}


		/// <summary>
		/// The following node is whatever fkd returns for this node.
		/// </summary>
		internal static unsafe rr* NextNode(rr* node) {
			return (rr*)fkd((QMapNodeBase*)node);
		}


		/// <summary>
		/// Works like DestroySubTree but leaves this node's own key and value in place and destroys
		/// only the two child subtrees; the tag argument is not read.
		/// </summary>
		internal static unsafe void DestroyChildSubTrees(rr* node, std.et tag) {
			uint right;
			uint left = (uint)*(int*)((nint)node + 4);
			if (left != 0) {
				DestroySubTree((rr*)left);
			}
			right = (uint)*(int*)((nint)node + 8);
			if (right != 0) {
				DestroySubTree((rr*)right);
			}
		}


		internal static unsafe void DestroyString(QString* t) {
			fae(t);
		}


		internal static unsafe void DestroyVariant(QVariant* t) {
			fax(t);
		}


		/// <summary>
		/// Runs fax, then frees 16 bytes only when bit 0 of flags is set; the address is returned
		/// either way.
		/// </summary>
		internal static unsafe void* DeleteVariant(QVariant* variant, uint flags) {
			fax(variant);
			if ((flags & 1U) != 0) {
				delete(variant, 16U);
			}
			return variant;
		}


		/// <summary>
		/// The word at callback offset 4 must already hold a GCHandle, for example from
		/// AllocateSaveProgressHandle, because SetSaveProgressTarget converts that word back into a
		/// handle. The native entry point is stored at offset 8.
		/// </summary>
		internal static unsafe void InitDrivesCallback(TelriVio.SlDrivesSvcCb* callback, TelriVio.OnSaveProgressDelegate onSaveProgress) {
			// Making the delegate the handle's target keeps it reachable;
			// GetFunctionPointerForDelegate does not do that by itself, and the pointer at offset
			// 8 stays valid only while the delegate lives.
			SetSaveProgressTarget((acz*)((nint)callback + 4), onSaveProgress);
			System.IntPtr intptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate<TelriVio.OnSaveProgressDelegate>(onSaveProgress);
			*(int*)((nint)callback + 8) = (int)intptr.ToPointer();
		}


		[System.Diagnostics.DebuggerStepThrough]
		[System.Security.SecurityCritical]
		internal static unsafe acz* SetSaveProgressTarget(acz* handle, TelriVio.OnSaveProgressDelegate t) {
			// Converts the stored int back into a GCHandle. A zero slot, as left by
			// FreeSaveProgressHandle, makes this conversion throw InvalidOperationException.
			System.IntPtr intptr = new System.IntPtr(*(int*)(handle));
			System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)intptr;
			// Only the target changes, so the handle value in the slot stays the same.
			gchandle.Target = t;
			return handle;
		}


		[System.Diagnostics.DebuggerStepThrough]
		[System.Security.SecurityCritical]
		internal static unsafe void FreeSaveProgressHandle(acz* handle) {
			// After Free, the slot is zeroed so the released handle value cannot be converted
			// again.
			System.IntPtr intptr = new System.IntPtr(*(int*)(handle));
			System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)intptr;
			gchandle.Free();
			*(int*)(handle) = 0;
		}


		[System.Diagnostics.DebuggerStepThrough]
		[System.Security.SecuritySafeCritical]
		internal static unsafe acz* AllocateSaveProgressHandle(acz* handle) {
			// Allocates a handle with a null target so that a later SetSaveProgressTarget only has
			// to replace the target.
			System.IntPtr intptr = (System.IntPtr)((System.Runtime.InteropServices.GCHandle.Alloc(null)));
			*(int*)(handle) = (int)intptr.ToPointer();
			return handle;
		}


		internal static unsafe void EmptyCleanup(rp* value) {}


		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		internal static unsafe bool ArchiveCallbackDefault(SlArcDrvCBInterface* callback) {
			return false;
		}


		/// <summary>
		/// Runs elo, then, when bit 0 of flags is set, frees 12 bytes, which covers the words up to
		/// offset 8 that InitDrivesCallback writes.
		/// </summary>
		internal static unsafe void* DeleteDrivesCallback(TelriVio.SlDrivesSvcCb* callback, uint flags) {
			elo(callback);
			if ((flags & 1U) != 0) {
				delete(callback, 12U);
			}
			return callback;
		}


		/// <summary>
		/// Frees the block through FreeConnCompData only when dwo returns false for the stored
		/// header.
		/// </summary>
		internal static unsafe void ReleaseConnCompVector(adp* vector) {
			if (!dwo(*(int*)vector)) {
				FreeConnCompData(vector, (adw*)*(int*)vector);
			}
		}


		/// <summary>
		/// Applies the same dwo guard before FreeDriveObjectData.
		/// </summary>
		internal static unsafe void ReleaseDriveObjectVector(ads* vector) {
			if (!dwo(*(int*)vector)) {
				FreeDriveObjectData(vector, (adx*)*(int*)vector);
			}
		}


		/// <summary>
		/// The size comes from fbl; nothing else is read.
		/// </summary>
		internal static unsafe int ListSize(gu* list) {
			return fbl((QListData*)(list));
		}


		/// <summary>
		/// The element address is the data start plus index times 48, so index 2 gives start + 96.
		/// There is no bounds check, so index must stay below the count at header offset 4.
		/// </summary>
		internal static unsafe SlQMdDrvObject* DriveObjectAt(ads* vector, int index) {
			return (SlQMdDrvObject*)(((long)index * 48) + (nint)fck((QArrayData*)*(int*)vector));
		}


		/// <summary>
		/// The whole [begin, end) range goes to enb along with the vector, and then the block goes
		/// to fdr with 48 and 4, the pair DeallocateDriveObjectArray also uses.
		/// </summary>
		internal static unsafe void FreeDriveObjectData(ads* vector, adx* data) {
			SlQMdDrvObject* end;
			SlQMdDrvObject* begin = (SlQMdDrvObject*)fck((QArrayData*)data);
			end = (SlQMdDrvObject*)((long)(*(int*)((nint)data + 4) * 48) + (nint)begin);
			enb(vector, (SlQMdDrvObject*)fck((QArrayData*)data), end);
			fdr((QArrayData*)data, 48U, 4U);
		}


		/// <summary>
		/// Uses a 456-byte stride, so index 3 gives start + 1368, with no bounds check.
		/// </summary>
		internal static unsafe tag_T_SNX_CONN_COMP_OBJ* ConnCompAt(adp* vector, int index) {
			return (tag_T_SNX_CONN_COMP_OBJ*)(((long)index * 456) + (nint)fck((QArrayData*)*(int*)vector));
		}


		/// <summary>
		/// Both fck results are discarded, so no element gets a per-element call before fdr
		/// receives the block with 456 and 4; DestructConnCompRange is likewise empty.
		/// </summary>
		internal static unsafe void FreeConnCompData(adp* vector, adw* data) {
			fck((QArrayData*)data);
			fck((QArrayData*)data);
			fdr((QArrayData*)data, 456U, 4U);
		}


		internal static unsafe void DeallocateConnCompArray(QArrayData* data) {
			fdr(data, 456U, 4U);
		}


		/// <summary>
		/// A count of 2 gives begin + 912 with the 456-byte stride.
		/// </summary>
		internal static unsafe tag_T_SNX_CONN_COMP_OBJ* ConnCompArrayEnd(adw* array, tag_T_SNX_CONN_COMP_OBJ* unused) {
			tag_T_SNX_CONN_COMP_OBJ* begin = (tag_T_SNX_CONN_COMP_OBJ*)fck((QArrayData*)array);
			return (tag_T_SNX_CONN_COMP_OBJ*)((long)(*(int*)((nint)array + 4) * 456) + (nint)begin);
		}


		internal static unsafe tag_T_SNX_CONN_COMP_OBJ* ConnCompArrayBegin(adw* array, tag_T_SNX_CONN_COMP_OBJ* unused) {
			return (tag_T_SNX_CONN_COMP_OBJ*)fck((QArrayData*)array);
		}


		internal static unsafe void DeallocateDriveObjectArray(QArrayData* data) {
			fdr(data, 48U, 4U);
		}


		/// <summary>
		/// Uses a 48-byte stride, so a count of 3 gives begin + 144.
		/// </summary>
		internal static unsafe SlQMdDrvObject* DriveObjectArrayEnd(adx* array, SlQMdDrvObject* unused) {
			SlQMdDrvObject* begin = (SlQMdDrvObject*)fck((QArrayData*)array);
			return (SlQMdDrvObject*)((long)(*(int*)((nint)array + 4) * 48) + (nint)begin);
		}


		internal static unsafe SlQMdDrvObject* DriveObjectArrayBegin(adx* array, SlQMdDrvObject* unused) {
			return (SlQMdDrvObject*)fck((QArrayData*)array);
		}


		internal static unsafe tag_T_SNX_CONN_COMP_OBJ* ConnCompArrayData(adw* array) {
			return (tag_T_SNX_CONN_COMP_OBJ*)fck((QArrayData*)array);
		}


		internal static unsafe SlQMdDrvObject* DriveObjectArrayData(adx* array) {
			return (SlQMdDrvObject*)fck((QArrayData*)array);
		}


		/// <summary>
		/// Performs no work for any element in the range.
		/// </summary>
		internal static unsafe void DestructConnCompRange(adp* vector, tag_T_SNX_CONN_COMP_OBJ* from, tag_T_SNX_CONN_COMP_OBJ* to) {}


		/// <summary>
		/// The GCHandle slot is at callback offset 8 and the native pointer at offset 12; the slot
		/// must already hold a handle, for example from AllocateEventListChangedHandle.
		/// </summary>
		internal static unsafe void InitEventListCallback(TelriVio.SlEventListCb* callback, TelriVio.OnEventListChangedDelegate onEventListChanged) {
			SetEventListChangedTarget((aez*)((nint)callback + 8), onEventListChanged);
			System.IntPtr intptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate<TelriVio.OnEventListChangedDelegate>(onEventListChanged);
			*(int*)((nint)callback + 12) = (int)intptr.ToPointer();
		}


		/// <summary>
		/// Uses the same layout, with the handle at offset 8 and the pointer at 12; the slot must
		/// first be filled by AllocateNewEventsHandle.
		/// </summary>
		internal static unsafe void InitEventsCallback(TelriVio.SlEventsCb* callback, TelriVio.OnNewEventsDelegate onNewEvents) {
			SetNewEventsTarget((aey*)((nint)callback + 8), onNewEvents);
			System.IntPtr intptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate<TelriVio.OnNewEventsDelegate>(onNewEvents);
			*(int*)((nint)callback + 12) = (int)intptr.ToPointer();
		}


		[System.Diagnostics.DebuggerStepThrough]
		[System.Security.SecurityCritical]
		internal static unsafe aey* SetNewEventsTarget(aey* handle, TelriVio.OnNewEventsDelegate t) {
			System.IntPtr intptr = new System.IntPtr(*(int*)(handle));
			System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)intptr;
			gchandle.Target = t;
			return handle;
		}


		[System.Diagnostics.DebuggerStepThrough]
		[System.Security.SecurityCritical]
		internal static unsafe void FreeNewEventsHandle(aey* handle) {
			System.IntPtr intptr = new System.IntPtr(*(int*)(handle));
			System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)intptr;
			gchandle.Free();
			*(int*)(handle) = 0;
		}


		[System.Diagnostics.DebuggerStepThrough]
		[System.Security.SecuritySafeCritical]
		internal static unsafe aey* AllocateNewEventsHandle(aey* handle) {
			System.IntPtr intptr = (System.IntPtr)((System.Runtime.InteropServices.GCHandle.Alloc(null)));
			*(int*)(handle) = (int)intptr.ToPointer();
			return handle;
		}


		[System.Diagnostics.DebuggerStepThrough]
		[System.Security.SecurityCritical]
		internal static unsafe aez* SetEventListChangedTarget(aez* handle, TelriVio.OnEventListChangedDelegate t) {
			System.IntPtr intptr = new System.IntPtr(*(int*)(handle));
			System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)intptr;
			gchandle.Target = t;
			return handle;
		}


		[System.Diagnostics.DebuggerStepThrough]
		[System.Security.SecurityCritical]
		internal static unsafe void FreeEventListChangedHandle(aez* handle) {
			System.IntPtr intptr = new System.IntPtr(*(int*)(handle));
			System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)intptr;
			gchandle.Free();
			*(int*)(handle) = 0;
		}


		[System.Diagnostics.DebuggerStepThrough]
		[System.Security.SecuritySafeCritical]
		internal static unsafe aez* AllocateEventListChangedHandle(aez* handle) {
			System.IntPtr intptr = (System.IntPtr)((System.Runtime.InteropServices.GCHandle.Alloc(null)));
			*(int*)(handle) = (int)intptr.ToPointer();
			return handle;
		}


		/// <summary>
		/// Default handlers have empty bodies, so request ids, byte counts, node lists and error
		/// codes are ignored.
		/// </summary>
		internal static unsafe void OnTransferProgressDefault(SlFsCallbackInterface* callback, int nRequestId, long nBytesTransfered) {}


		internal static unsafe void OnListVersionsDefault(SlFsCallbackInterface* callback, int nRequestId, xv* rVersionNodes, int errCode) {}


		internal static unsafe void OnListDevicesDefault(SlFsCallbackInterface* callback, int nRequestId, xw* rDevices, int errCode) {}


		internal static unsafe void OnDirChangedDefault(SlFsCallbackInterface* callback, QString* strDirPath, DirChangedEnum action, xn* rNodes) {}


		internal static unsafe void OnListExtCompletedDefault(SlFsCallbackInterface2* callback, int nRequestId, xo* rNodes, int errCode) {}


		internal static unsafe void OnErrorListCompletedDefault(SlFsCallbackInterface2* callback, int lRequestId, xp* rErrorArray, int errCode) {}


		internal static unsafe void OnMountedDefault(SlFsCallbackInterface2* callback, QString* strLogicalPath) {}


		internal static unsafe void OnUnmountedDefault(SlFsCallbackInterface2* callback, QString* strLogicalPath) {}


		/// <summary>
		/// Transfer progress, search, version, device and directory notifications on the file
		/// callback are likewise ignored.
		/// </summary>
		internal static unsafe void FileCallbackTransferProgress(TelriVio.SlFileSvcCb* callback, int nRequestId, long nBytesTransfered) {}


		internal static unsafe void FileCallbackSearch(TelriVio.SlFileSvcCb* callback, int nRequestId, QString* strLinesSearching, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bDone, int errCode) {}


		internal static unsafe void FileCallbackListVersions(TelriVio.SlFileSvcCb* callback, int nRequestId, xv* rVersionNodes, int errCode) {}


		internal static unsafe void FileCallbackListDevices(TelriVio.SlFileSvcCb* callback, int nRequestId, xw* rDevices, int errCode) {}


		internal static unsafe void FileCallbackDirChanged(TelriVio.SlFileSvcCb* callback, QString* strDirPath, DirChangedEnum action, xn* rNodes) {}


		/// <summary>
		/// The nine delegates are paired by position: the k-th, counting from 0, gets its GCHandle
		/// slot at offset 4 + 4k and its native pointer at 40 + 4k. Thus onCanceled (k = 4) uses 20
		/// and 56, and onErrorListCompleted (k = 8) uses 36 and 72. Every slot must already hold a
		/// handle.
		/// </summary>
		internal static unsafe void InitFileCallback(TelriVio.SlFileSvcCb* callback, TelriVio.OnListCompletedDelegate onListCompleted, TelriVio.OnCompletedDelegate onCompleted, TelriVio.OnProgressDelegate onProgress, TelriVio.OnAskOverwriteDelegate onAskOverwrite, TelriVio.OnCanceledDelegate onCanceled, TelriVio.OnMountedDelegate onMounted, TelriVio.OnUnmountedDelegate onUnmounted, TelriVio.OnListExtCompletedDelegate onListExtCompleted, TelriVio.OnErrorListCompletedDelegate onErrorListCompleted) {
			// The first three targets are set through epz, epw and ept; the remaining six use the
			// Set...Target helpers that follow.
			epz((agi*)((nint)callback + 4), onListCompleted);
			System.IntPtr intptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate<TelriVio.OnListCompletedDelegate>(onListCompleted);
			*(int*)((nint)callback + 40) = (int)intptr.ToPointer();
			epw((agh*)((nint)callback + 8), onCompleted);
			System.IntPtr intptr2 = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate<TelriVio.OnCompletedDelegate>(onCompleted);
			*(int*)((nint)callback + 44) = (int)intptr2.ToPointer();
			ept((agg*)((nint)callback + 12), onProgress);
			System.IntPtr intptr3 = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate<TelriVio.OnProgressDelegate>(onProgress);
			*(int*)((nint)callback + 48) = (int)intptr3.ToPointer();
			SetAskOverwriteTarget((agf*)((nint)callback + 16), onAskOverwrite);
			System.IntPtr intptr4 = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate<TelriVio.OnAskOverwriteDelegate>(onAskOverwrite);
			*(int*)((nint)callback + 52) = (int)intptr4.ToPointer();
			SetCanceledTarget((age*)((nint)callback + 20), onCanceled);
			System.IntPtr intptr5 = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate<TelriVio.OnCanceledDelegate>(onCanceled);
			*(int*)((nint)callback + 56) = (int)intptr5.ToPointer();
			SetMountedTarget((agd*)((nint)callback + 24), onMounted);
			System.IntPtr intptr6 = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate<TelriVio.OnMountedDelegate>(onMounted);
			*(int*)((nint)callback + 60) = (int)intptr6.ToPointer();
			SetUnmountedTarget((agc*)((nint)callback + 28), onUnmounted);
			System.IntPtr intptr7 = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate<TelriVio.OnUnmountedDelegate>(onUnmounted);
			*(int*)((nint)callback + 64) = (int)intptr7.ToPointer();
			SetListExtCompletedTarget((agb*)((nint)callback + 32), onListExtCompleted);
			System.IntPtr intptr8 = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate<TelriVio.OnListExtCompletedDelegate>(onListExtCompleted);
			*(int*)((nint)callback + 68) = (int)intptr8.ToPointer();
			SetErrorListCompletedTarget((aga*)((nint)callback + 36), onErrorListCompleted);
			System.IntPtr intptr9 = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate<TelriVio.OnErrorListCompletedDelegate>(onErrorListCompleted);
			*(int*)((nint)callback + 72) = (int)intptr9.ToPointer();
		}


		[System.Security.SecurityCritical]
		[System.Diagnostics.DebuggerStepThrough]
		internal static unsafe aga* SetErrorListCompletedTarget(aga* handle, TelriVio.OnErrorListCompletedDelegate t) {
			System.IntPtr intptr = new System.IntPtr(*(int*)(handle));
			System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)intptr;
			gchandle.Target = t;
			return handle;
		}


		[System.Diagnostics.DebuggerStepThrough]
		[System.Security.SecurityCritical]
		internal static unsafe void FreeErrorListCompletedHandle(aga* handle) {
			System.IntPtr intptr = new System.IntPtr(*(int*)(handle));
			System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)intptr;
			gchandle.Free();
			*(int*)(handle) = 0;
		}


		[System.Diagnostics.DebuggerStepThrough]
		[System.Security.SecuritySafeCritical]
		internal static unsafe aga* AllocateErrorListCompletedHandle(aga* handle) {
			System.IntPtr intptr = (System.IntPtr)((System.Runtime.InteropServices.GCHandle.Alloc(null)));
			*(int*)(handle) = (int)intptr.ToPointer();
			return handle;
		}


		[System.Security.SecurityCritical]
		[System.Diagnostics.DebuggerStepThrough]
		internal static unsafe agb* SetListExtCompletedTarget(agb* handle, TelriVio.OnListExtCompletedDelegate t) {
			System.IntPtr intptr = new System.IntPtr(*(int*)(handle));
			System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)intptr;
			gchandle.Target = t;
			return handle;
		}


		[System.Diagnostics.DebuggerStepThrough]
		[System.Security.SecurityCritical]
		internal static unsafe void FreeListExtCompletedHandle(agb* handle) {
			System.IntPtr intptr = new System.IntPtr(*(int*)(handle));
			System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)intptr;
			gchandle.Free();
			*(int*)(handle) = 0;
		}


		[System.Diagnostics.DebuggerStepThrough]
		[System.Security.SecuritySafeCritical]
		internal static unsafe agb* AllocateListExtCompletedHandle(agb* handle) {
			System.IntPtr intptr = (System.IntPtr)((System.Runtime.InteropServices.GCHandle.Alloc(null)));
			*(int*)(handle) = (int)intptr.ToPointer();
			return handle;
		}


		[System.Diagnostics.DebuggerStepThrough]
		[System.Security.SecurityCritical]
		internal static unsafe agc* SetUnmountedTarget(agc* handle, TelriVio.OnUnmountedDelegate t) {
			System.IntPtr intptr = new System.IntPtr(*(int*)(handle));
			System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)intptr;
			gchandle.Target = t;
			return handle;
		}


		[System.Diagnostics.DebuggerStepThrough]
		[System.Security.SecurityCritical]
		internal static unsafe void FreeUnmountedHandle(agc* handle) {
			System.IntPtr intptr = new System.IntPtr(*(int*)(handle));
			System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)intptr;
			gchandle.Free();
			*(int*)(handle) = 0;
		}


		[System.Diagnostics.DebuggerStepThrough]
		[System.Security.SecuritySafeCritical]
		internal static unsafe agc* AllocateUnmountedHandle(agc* handle) {
			System.IntPtr intptr = (System.IntPtr)((System.Runtime.InteropServices.GCHandle.Alloc(null)));
			*(int*)(handle) = (int)intptr.ToPointer();
			return handle;
		}


		[System.Security.SecurityCritical]
		[System.Diagnostics.DebuggerStepThrough]
		internal static unsafe agd* SetMountedTarget(agd* handle, TelriVio.OnMountedDelegate t) {
			System.IntPtr intptr = new System.IntPtr(*(int*)(handle));
			System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)intptr;
			gchandle.Target = t;
			return handle;
		}


		[System.Diagnostics.DebuggerStepThrough]
		[System.Security.SecurityCritical]
		internal static unsafe void FreeMountedHandle(agd* handle) {
			System.IntPtr intptr = new System.IntPtr(*(int*)(handle));
			System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)intptr;
			gchandle.Free();
			*(int*)(handle) = 0;
		}


		[System.Diagnostics.DebuggerStepThrough]
		[System.Security.SecuritySafeCritical]
		internal static unsafe agd* AllocateMountedHandle(agd* handle) {
			System.IntPtr intptr = (System.IntPtr)((System.Runtime.InteropServices.GCHandle.Alloc(null)));
			*(int*)(handle) = (int)intptr.ToPointer();
			return handle;
		}


		[System.Diagnostics.DebuggerStepThrough]
		[System.Security.SecurityCritical]
		internal static unsafe age* SetCanceledTarget(age* handle, TelriVio.OnCanceledDelegate t) {
			System.IntPtr intptr = new System.IntPtr(*(int*)(handle));
			System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)intptr;
			gchandle.Target = t;
			return handle;
		}


		[System.Security.SecurityCritical]
		[System.Diagnostics.DebuggerStepThrough]
		internal static unsafe void FreeCanceledHandle(age* handle) {
			System.IntPtr intptr = new System.IntPtr(*(int*)(handle));
			System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)intptr;
			gchandle.Free();
			*(int*)(handle) = 0;
		}


		[System.Diagnostics.DebuggerStepThrough]
		[System.Security.SecuritySafeCritical]
		internal static unsafe age* AllocateCanceledHandle(age* handle) {
			System.IntPtr intptr = (System.IntPtr)((System.Runtime.InteropServices.GCHandle.Alloc(null)));
			*(int*)(handle) = (int)intptr.ToPointer();
			return handle;
		}


		[System.Diagnostics.DebuggerStepThrough]
		[System.Security.SecurityCritical]
		internal static unsafe agf* SetAskOverwriteTarget(agf* handle, TelriVio.OnAskOverwriteDelegate t) {
			System.IntPtr intptr = new System.IntPtr(*(int*)(handle));
			System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)intptr;
			gchandle.Target = t;
			return handle;
		}
	}
