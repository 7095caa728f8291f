/*
 * Holds the helpers behind the tree editor's native containers and plant callbacks. A deque of
 * 28-byte Record elements is walked through iterators laid out as a base word, then the container
 * pointer at byte offset 4 and an element index at offset 8. Increment, decrement, equality and
 * difference act only on that index, and the copy routines loop on them. The two tree-iterator
 * decrements step to the in-order predecessor. The OpenGL root goes through InitializeOpenGLRoot,
 * AssignOpenGLRoot, GetOpenGL and FreeOpenGLRoot in that order, and the plant callbacks look it up
 * on each call. Float math wraps the C runtime's double functions, and main runs Form1.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Windows.Forms;

internal unsafe partial class Module1
{
	/// <summary>
	/// The C runtime math functions take cdecl doubles; the float overloads further down widen
	/// their arguments to double, call these, and narrow the result back to float.
	/// </summary>
	[DllImport("msvcrt.dll", EntryPoint = "sin", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern double sin(double x);
	[DllImport("msvcrt.dll", EntryPoint = "pow", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern double pow(double x, double y);
	[DllImport("msvcrt.dll", EntryPoint = "cos", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern double cos(double x);

	/// <summary>
	/// Steps to the in-order predecessor. If the left subtree is non-nil, the predecessor is that
	/// subtree's maximum. Otherwise the walk climbs while the node is a left child. Example: A is
	/// the left child of P, and P is the right child of G with an empty left subtree; the first
	/// pass moves to P, the second stops because P is not G's left child, and the iterator ends on
	/// G.
	/// </summary>
	internal static void DecrementTreeIterator(std.az.const_iterator* iterator)
	{
		// The first pointer-sized field is the owning container; null means the iterator is bound
		// to none.
		if (*(void**)iterator == null)
		{
			// Execution falls through to the walk below if the CRT invalid-parameter handler
			// returns.
			_invalid_parameter_noinfo();
		}
		// The node pointer sits at byte offset 4, after the container field, and is updated in
		// place.
		std.eb._Node** current = (std.eb._Node**)((nint)iterator + 4);
		// A nil current node has no predecessor to step to, so it is reported and left unchanged.
		if (*NodeIsNil(*current) != 0)
		{
			_invalid_parameter_noinfo();
		}
		else if (*NodeIsNil(*NodeLeft(*current)) == 0)
		{
			*current = TreeMax(*NodeLeft(*current));
		}
		else
		{
			std.eb._Node* parent;
			while (true)
			{
				parent = *NodeParent(*current);
				// Climbing ends at a nil parent (past the root) or once the current node is its
				// parent's right child; that parent is the predecessor.
				if (*NodeIsNil(parent) != 0 || *current != *NodeLeft(parent))
				{
					break;
				}
				*current = parent;
			}
			*current = parent;
		}
	}

	/// <summary>
	/// This is the same predecessor walk as the std.az overload, over std.ef nodes, with the same
	/// offset-4 node field and nil checks.
	/// </summary>
	internal static void DecrementTreeIterator(std.ba.const_iterator* iterator)
	{
		if (*(void**)iterator == null)
		{
			_invalid_parameter_noinfo();
		}
		std.ef._Node** current = (std.ef._Node**)((nint)iterator + 4);
		if (*NodeIsNil(*current) != 0)
		{
			_invalid_parameter_noinfo();
		}
		else if (*NodeIsNil(*NodeLeft(*current)) == 0)
		{
			*current = TreeMax(*NodeLeft(*current));
		}
		else
		{
			std.ef._Node* parent;
			while (true)
			{
				parent = *NodeParent(*current);
				if (*NodeIsNil(parent) != 0 || *current != *NodeLeft(parent))
				{
					break;
				}
				*current = parent;
			}
			*current = parent;
		}
	}

	/// <summary>
	/// Copy-constructs [_First, _Last) into raw storage at _Ptr by reinterpreting the allocator as
	/// the Record allocator, and returns the end of the constructed range.
	/// </summary>
	internal static std.Record* UninitializedCopy(std.cp* allocator, std.VectorIteratorOfRecord _First, std.VectorIteratorOfRecord _Last, std.Record* _Ptr)
	{
		return CopyConstructRange(_First, _Last, _Ptr, (std.AllocatorOfRecord*)allocator);
	}

	internal static std.Record* UninitializedCopy(std.cp* allocator, std.Record* _First, std.Record* _Last, std.Record* _Ptr)
	{
		return CopyConstructRange(_First, _Last, _Ptr, (std.AllocatorOfRecord*)allocator);
	}

	/// <summary>
	/// Returns the same pointer: the rebound allocator is the original reinterpreted, and other is
	/// never read.
	/// </summary>
	internal static std.AllocatorOfRecordPointer* RebindAllocator(std.AllocatorOfRecordPointer* allocator, std.AllocatorOfRecord* other)
	{
		return allocator;
	}

	/// <summary>
	/// Record pointers have no destructor, so destroying one does nothing; the pointed-to Record is
	/// untouched.
	/// </summary>
	internal static void Destroy(std.Record** _Ptr)
	{
	}

	internal static void Swap(sbyte* _Left, sbyte* _Right)
	{
		sbyte temp = *_Left;
		*_Left = *_Right;
		*_Right = temp;
	}

	internal static std.ee* RebindAllocator(std.ee* allocator, std.cz* other)
	{
		return allocator;
	}

	internal static void Destroy(std.eb._Node** _Ptr)
	{
	}

	internal static std.ei* RebindAllocator(std.ei* allocator, std.df* other)
	{
		return allocator;
	}

	internal static void Destroy(std.ef._Node** _Ptr)
	{
	}

	/// <summary>
	/// Passing flag 0 runs the Record's destructor without freeing its memory, because the
	/// container owns that storage.
	/// </summary>
	internal static void Destroy(std.Record* _Ptr)
	{
		DeletingDestructor(_Ptr, 0u);
	}

	internal static std.ed* RebindAllocator(std.ed* allocator, std.cz* other)
	{
		return allocator;
	}

	internal static void Destroy(std.eb._Node* _Ptr)
	{
	}

	internal static void Construct(std.eb._Node** _Ptr, std.eb._Node** _Val)
	{
		std.eb._Node** slot = (std.eb._Node**)@new(4u, _Ptr);
		if (slot != null)
		{
			*slot = *_Val;
		}
	}

	internal static std.eh* RebindAllocator(std.eh* allocator, std.df* other)
	{
		return allocator;
	}

	/// <summary>
	/// Flag 0 destroys the node's value but leaves the node's memory allocated.
	/// </summary>
	internal static void Destroy(std.ef._Node* _Ptr)
	{
		DeletingDestructor(_Ptr, 0u);
	}

	internal static void Construct(std.ef._Node** _Ptr, std.ef._Node** _Val)
	{
		std.ef._Node** slot = (std.ef._Node**)@new(4u, _Ptr);
		if (slot != null)
		{
			*slot = *_Val;
		}
	}

	/// <summary>
	/// Bit 0 of flags decides whether memory is freed: 0 only destroys, 1 destroys then deletes.
	/// The pointer is returned either way, and after a flag-1 call it no longer refers to live
	/// memory.
	/// </summary>
	internal static void* DeletingDestructor(std.Record* element, uint flags)
	{
		DestroyElement(element);
		if ((flags & 1u) != 0u)
		{
			@delete(element);
		}
		return element;
	}

	/// <summary>
	/// Same flag rule as the Record overload, except the node's stored value is torn down through
	/// DestructNode.
	/// </summary>
	internal static void* DeletingDestructor(std.ef._Node* node, uint flags)
	{
		DestructNode(node);
		if ((flags & 1u) != 0u)
		{
			@delete(node);
		}
		return node;
	}

	/// <summary>
	/// Treats both iterators as const iterators, since they share a layout, and returns the mutable
	/// target.
	/// </summary>
	internal static std.UncheckedDequeIteratorOfRecord* AssignDequeIterator(std.UncheckedDequeIteratorOfRecord* target, std.UncheckedDequeIteratorOfRecord* source)
	{
		AssignDequeIterator((std.UncheckedDequeConstIteratorOfRecord*)target, (std.UncheckedDequeConstIteratorOfRecord*)source);
		return target;
	}

	/// <summary>
	/// The node's value begins at byte offset 12; only that value is destroyed, not the links.
	/// </summary>
	internal static void DestructNode(std.ef._Node* node)
	{
		DestroyValue((std.ek*)((nint)node + 12));
	}

	internal static std.UncheckedDequeConstIteratorOfRecord* AssignDequeIterator(std.UncheckedDequeConstIteratorOfRecord* target, std.UncheckedDequeConstIteratorOfRecord* _Right)
	{
		// The base is reset before the container pointer (offset 4) and index (offset 8) are
		// copied, so target does not carry over source's debug registration.
		ResetIteratorBase((std.IteratorBase*)target);
		*(int*)((nint)target + 4) = *(int*)((nint)_Right + 4);
		*(int*)((nint)target + 8) = *(int*)((nint)_Right + 8);
		return target;
	}

	internal static std.Record* CheckedBase(std.Record** _It)
	{
		return CheckedBase(_It, default(std._Unchanged_checked_iterator_base_type_tag));
	}

	/// <summary>
	/// Tag-dispatch helpers like this do no work at run time; they only pick an overload by
	/// returning the given tag.
	/// </summary>
	internal static std.random_access_iterator_tag* IteratorCategory(std.random_access_iterator_tag* category, std.Record** first, std.Record** last)
	{
		return category;
	}

	/// <summary>
	/// Record elements count as non-scalar, so ranges of them go through element-wise copy and
	/// destroy loops; Record pointers count as scalar (see PointerCategory for Record***), so
	/// CopyRange moves them with memmove.
	/// </summary>
	internal static std._Nonscalar_ptr_iterator_tag PointerCategory(std.Record** first, std.Record** last)
	{
		return default(std._Nonscalar_ptr_iterator_tag);
	}

	internal static std.random_access_iterator_tag* IteratorCategory(std.random_access_iterator_tag* category, std.DequeConstIteratorOfRecord* iterator)
	{
		return category;
	}

	internal static std.UncheckedDequeConstIteratorOfRecord* CheckedBase(std.UncheckedDequeConstIteratorOfRecord* result, std.DequeConstIteratorOfRecord* _It)
	{
		CheckedBase(result, _It, default(std._Different_checked_iterator_base_type_tag));
		return result;
	}

	internal static std.random_access_iterator_tag* IteratorCategory(std.random_access_iterator_tag* category, std.DequeConstIteratorOfRecord* first, std.DequeIteratorOfRecord* last)
	{
		return category;
	}

	internal static std._Nonscalar_ptr_iterator_tag PointerCategory(std.DequeConstIteratorOfRecord* first, std.DequeIteratorOfRecord* last)
	{
		return default(std._Nonscalar_ptr_iterator_tag);
	}

	/// <summary>
	/// Steps 28 bytes, one Record, per element and destroys each in [_First, _Last); equal pointers
	/// destroy nothing.
	/// </summary>
	internal static void DestroyRange(std.Record* _First, std.Record* _Last, std.AllocatorOfRecord* _Al, std._Nonscalar_ptr_iterator_tag tag)
	{
		for (; _First != _Last; _First = (std.Record*)((nint)_First + 28))
		{
			AllocatorDestroy(_Al, _First);
		}
	}

	internal static std.UncheckedDequeIteratorOfRecord* CheckedBase(std.UncheckedDequeIteratorOfRecord* result, std.DequeIteratorOfRecord* _It)
	{
		CheckedBase(result, _It, default(std._Different_checked_iterator_base_type_tag));
		return result;
	}

	internal static std.random_access_iterator_tag* IteratorCategory(std.random_access_iterator_tag* category, std.DequeIteratorOfRecord* first, std.DequeIteratorOfRecord* last)
	{
		return category;
	}

	internal static std._Nonscalar_ptr_iterator_tag PointerCategory(std.DequeIteratorOfRecord* first, std.DequeIteratorOfRecord* last)
	{
		return default(std._Nonscalar_ptr_iterator_tag);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool NotEqual(std.DequeConstIteratorOfRecord* left, std.DequeConstIteratorOfRecord* _Right)
	{
		// Goes through the checked Equal, so comparing iterators of different deques is reported.
		return !Equal(left, _Right);
	}

	/// <summary>
	/// Subtracts the unsigned indexes in whichever order avoids wrap-around. Example: left 3 and
	/// right 7 takes the second branch and gives -(7 - 3) = -4; left 7 and right 3 gives 4. The
	/// containers are not compared.
	/// </summary>
	internal static int Difference(std.UncheckedDequeConstIteratorOfRecord* left, std.UncheckedDequeConstIteratorOfRecord* _Right)
	{
		uint leftOffset = *(uint*)((nint)left + 8);
		uint rightOffset = *(uint*)((nint)_Right + 8);
		if (rightOffset <= leftOffset)
		{
			return (int)(leftOffset - rightOffset);
		}
		return -(int)(rightOffset - leftOffset);
	}

	internal static int Difference(std.UncheckedDequeIteratorOfRecord* left, std.UncheckedDequeConstIteratorOfRecord* _Right)
	{
		return Difference((std.UncheckedDequeConstIteratorOfRecord*)left, _Right);
	}

	/// <summary>
	/// Copy-constructs *_Val into the raw slot at _Ptr; the allocator is not used.
	/// </summary>
	internal static void Construct(std.AllocatorOfRecord* allocator, std.Record* _Ptr, std.Record* _Val)
	{
		CopyConstruct(_Ptr, _Val);
	}

	internal static std.Record* Dereference(std.DequeIteratorOfRecord* iterator)
	{
		return DequeElement((std.DequeConstIteratorOfRecord*)iterator);
	}

	internal static std.DequeIteratorOfRecord* MoveBack(std.DequeIteratorOfRecord* iterator, int _Off)
	{
		// Negates the offset and advances: _Off 2 moves the iterator two elements toward the
		// front.
		return AdvanceIterator(iterator, -_Off);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool Equal(std.DequeConstIteratorOfRecord* left, std.DequeConstIteratorOfRecord* _Right)
	{
		// An unbound left iterator (container 0) or two different containers is reported; if the
		// handler returns, the indexes are still compared.
		if (*(int*)((nint)left + 4) == 0 || *(int*)((nint)left + 4) != *(int*)((nint)_Right + 4))
		{
			_invalid_parameter_noinfo();
		}
		return *(int*)((nint)left + 8) == *(int*)((nint)_Right + 8);
	}

	internal static uint MaxSize(std.DequeOfRecord* container)
	{
		return AllocatorMaxSize((std.AllocatorOfRecord*)((nint)container + 1));
	}

	internal static std.Record** Allocate(std.AllocatorOfRecordPointer* allocator, uint _Count)
	{
		// The allocator argument is not read; the count goes straight to AllocatePointers with a
		// null hint.
		return AllocatePointers(_Count, null);
	}

	internal static std.Record* CheckedBase(std.VectorIteratorOfRecord* _It)
	{
		return CheckedBase(_It, default(std._Different_checked_iterator_base_type_tag));
	}

	internal static std._Nonscalar_ptr_iterator_tag PointerCategory(std.VectorIteratorOfRecord* first, std.Record** last)
	{
		return default(std._Nonscalar_ptr_iterator_tag);
	}

	internal static std.Record* CheckedBase(std.Record** _It, std._Unchanged_checked_iterator_base_type_tag tag)
	{
		// Raw pointers are already unchecked, so the base is just the dereferenced pointer.
		return *_It;
	}

	/// <summary>
	/// Assigns Records front to back in 28-byte steps and returns the destination end. Example:
	/// three source elements advance _Dest by 84 bytes.
	/// </summary>
	internal static std.Record* CopyRange(std.Record* _First, std.Record* _Last, std.Record* _Dest, std.forward_iterator_tag iteratorTag, std._Nonscalar_ptr_iterator_tag pointerTag, std._Range_checked_iterator_tag rangeTag)
	{
		for (; _First != _Last; _First = (std.Record*)((nint)_First + 28))
		{
			AssignElement(_Dest, _First);
			_Dest = (std.Record*)((nint)_Dest + 28);
		}
		return _Dest;
	}

	internal static std.UncheckedDequeConstIteratorOfRecord* CheckedBase(std.UncheckedDequeConstIteratorOfRecord* result, std.DequeConstIteratorOfRecord* _It, std._Different_checked_iterator_base_type_tag tag)
	{
		CopyIterator(_It, result);
		return result;
	}

	/// <summary>
	/// Copies front to back, so with overlapping ranges the destination must not start inside the
	/// source after _First; CopyBackward covers that case.
	/// </summary>
	internal static std.UncheckedDequeIteratorOfRecord* CopyRange(std.UncheckedDequeIteratorOfRecord* result, std.UncheckedDequeConstIteratorOfRecord* _First, std.UncheckedDequeConstIteratorOfRecord* _Last, std.UncheckedDequeIteratorOfRecord* _Dest, std.forward_iterator_tag iteratorTag, std._Nonscalar_ptr_iterator_tag pointerTag, std._Range_checked_iterator_tag rangeTag)
	{
		while (NotEqual(_First, _Last))
		{
			AssignElement(Dereference(_Dest), DequeElement(_First));
			Increment(_Dest);
			Increment(_First);
		}
		AssignDequeIterator(result, _Dest);
		return result;
	}

	internal static std.UncheckedDequeIteratorOfRecord* CheckedBase(std.UncheckedDequeIteratorOfRecord* result, std.DequeIteratorOfRecord* _It, std._Different_checked_iterator_base_type_tag tag)
	{
		CopyIterator(_It, result);
		return result;
	}

	/// <summary>
	/// Both _Dest and _Last are decremented before each assignment, and the result is the first
	/// element written. Example: _First 2, _Last 5, _Dest 8 writes 4 to 7, 3 to 6, then 2 to 5, and
	/// returns an iterator at index 5.
	/// </summary>
	internal static std.UncheckedDequeIteratorOfRecord* CopyBackward(std.UncheckedDequeIteratorOfRecord* result, std.UncheckedDequeIteratorOfRecord* _First, std.UncheckedDequeIteratorOfRecord* _Last, std.UncheckedDequeIteratorOfRecord* _Dest, std.forward_iterator_tag iteratorTag, std._Nonscalar_ptr_iterator_tag pointerTag, std._Range_checked_iterator_tag rangeTag)
	{
		while (NotEqual((std.UncheckedDequeConstIteratorOfRecord*)_First, (std.UncheckedDequeConstIteratorOfRecord*)_Last))
		{
			AssignElement(Dereference(Decrement(_Dest)), Dereference(Decrement(_Last)));
		}
		AssignDequeIterator(result, _Dest);
		return result;
	}

	internal static std.UncheckedDequeIteratorOfRecord* CopyRange(std.UncheckedDequeIteratorOfRecord* result, std.UncheckedDequeIteratorOfRecord* _First, std.UncheckedDequeIteratorOfRecord* _Last, std.UncheckedDequeIteratorOfRecord* _Dest, std.forward_iterator_tag iteratorTag, std._Nonscalar_ptr_iterator_tag pointerTag, std._Range_checked_iterator_tag rangeTag)
	{
		while (NotEqual((std.UncheckedDequeConstIteratorOfRecord*)_First, (std.UncheckedDequeConstIteratorOfRecord*)_Last))
		{
			AssignElement(Dereference(_Dest), Dereference(_First));
			Increment(_Dest);
			Increment(_First);
		}
		AssignDequeIterator(result, _Dest);
		return result;
	}

	/// <summary>
	/// Only the index at offset 8 changes; nothing checks it against the deque's size.
	/// </summary>
	internal static std.UncheckedDequeConstIteratorOfRecord* Increment(std.UncheckedDequeConstIteratorOfRecord* iterator)
	{
		*(int*)((nint)iterator + 8) = *(int*)((nint)iterator + 8) + 1;
		return iterator;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool NotEqual(std.UncheckedDequeConstIteratorOfRecord* left, std.UncheckedDequeConstIteratorOfRecord* _Right)
	{
		return !Equal(left, _Right);
	}

	internal static std.Record* Dereference(std.UncheckedDequeIteratorOfRecord* iterator)
	{
		return DequeElement((std.UncheckedDequeConstIteratorOfRecord*)iterator);
	}

	internal static std.UncheckedDequeIteratorOfRecord* Increment(std.UncheckedDequeIteratorOfRecord* iterator)
	{
		Increment((std.UncheckedDequeConstIteratorOfRecord*)iterator);
		return iterator;
	}

	internal static std.UncheckedDequeIteratorOfRecord* Decrement(std.UncheckedDequeIteratorOfRecord* iterator)
	{
		Decrement((std.UncheckedDequeConstIteratorOfRecord*)iterator);
		return iterator;
	}

	/// <summary>
	/// Stores _Pdeque at offset 4 and _Off at offset 8 after resetting the base; _Off is stored as
	/// an int.
	/// </summary>
	internal static std.UncheckedDequeConstIteratorOfRecord* InitializeDequeIterator(std.UncheckedDequeConstIteratorOfRecord* iterator, uint _Off, std._Container_base* _Pdeque)
	{
		ResetIteratorBase((std.IteratorBase*)iterator);
		*(std._Container_base**)((nint)iterator + 4) = _Pdeque;
		*(int*)((nint)iterator + 8) = (int)_Off;
		return iterator;
	}

	internal static std.UncheckedDequeConstIteratorOfRecord* Decrement(std.UncheckedDequeConstIteratorOfRecord* iterator)
	{
		*(int*)((nint)iterator + 8) = *(int*)((nint)iterator + 8) - 1;
		return iterator;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool Equal(std.UncheckedDequeConstIteratorOfRecord* left, std.UncheckedDequeConstIteratorOfRecord* _Right)
	{
		// Compares only the indexes; this unchecked form does not look at the containers.
		return *(int*)((nint)left + 8) == *(int*)((nint)_Right + 8);
	}

	internal static std.UncheckedDequeIteratorOfRecord* InitializeDequeIterator(std.UncheckedDequeIteratorOfRecord* iterator, uint _Off, std._Container_base* _Pdeque)
	{
		InitializeDequeIterator((std.UncheckedDequeConstIteratorOfRecord*)iterator, _Off, _Pdeque);
		return iterator;
	}

	internal static std.Record* CheckedBase(std.VectorIteratorOfRecord* _It, std._Different_checked_iterator_base_type_tag tag)
	{
		return GetIteratorPointer(_It);
	}

	/// <summary>
	/// Adds to *_Off instead of assigning it, so the caller must start from the value it wants to
	/// extend. Example: *_Off 0 with _Last five elements past _First gives 5.
	/// </summary>
	internal static void Distance(std.DequeConstIteratorOfRecord* _First, std.DequeConstIteratorOfRecord* _Last, uint* _Off, std.random_access_iterator_tag tag)
	{
		*_Off = *_Off + (uint)IteratorDifference(_Last, _First);
	}

	internal static void Advance(std.DequeConstIteratorOfRecord* _Where, uint _Off, std.random_access_iterator_tag tag)
	{
		AdvanceIterator(_Where, (int)_Off);
	}

	internal static std.Record** CheckedBase(std.Record*** _It)
	{
		return CheckedBase(_It, default(std._Unchanged_checked_iterator_base_type_tag));
	}

	internal static std._Scalar_ptr_iterator_tag PointerCategory(std.Record*** first, std.Record*** last)
	{
		return default(std._Scalar_ptr_iterator_tag);
	}

	internal static std.Record** CopyRange(std.Record** _First, std.Record** _Last, std.Record** _Dest, std.AllocatorOfRecordPointer* allocator, std._Scalar_ptr_iterator_tag pointerTag, std._Range_checked_iterator_tag rangeTag)
	{
		// The count is the pointer difference; memmove_s receives it as count * 4 bytes, one
		// 4-byte pointer per element, and handles overlapping ranges. Example: 3 pointers move 12
		// bytes, and end is _Dest + 3. A zero count skips the call and returns _Dest.
		uint count = (uint)(_Last - _First);
		std.Record** end = _Dest + count;
		if (count > 0u)
		{
			memmove_s(_Dest, count * 4u, _First, count * 4u);
		}
		return end;
	}

	internal static void FillN(std.Record** _First, uint _Count, std.Record** _Val, std.AllocatorOfRecordPointer* allocator, std._Scalar_ptr_iterator_tag pointerTag, std._Range_checked_iterator_tag rangeTag)
	{
		FillPointers(_First, _Count, _Val);
	}

	internal static void DestroyRange(std.Record** _First, std.Record** _Last, std.AllocatorOfRecordPointer* _Al, std._Scalar_ptr_iterator_tag tag)
	{
	}

	internal static std.Record* GetIteratorPointer(std.VectorIteratorOfRecord* iterator)
	{
		return *(std.Record**)((nint)iterator + 4);
	}

	internal static std.Record** CheckedBase(std.Record*** _It, std._Unchanged_checked_iterator_base_type_tag tag)
	{
		return *_It;
	}

	internal static std.random_access_iterator_tag* IteratorCategory(std.random_access_iterator_tag* category, std.Record*** iterator)
	{
		return category;
	}

	/// <summary>
	/// Copies *_Val into each of _Count slots; a count of 0 writes nothing.
	/// </summary>
	internal static void FillN(std.Record** _First, uint _Count, std.Record** _Val, std._Range_checked_iterator_tag rangeTag)
	{
		for (; 0u < _Count; _Count--, _First++)
		{
			*_First = *_Val;
		}
	}

	/// <summary>
	/// A nonzero value at byte offset 16 of the generator suppresses mesh drawing; the callback
	/// still returns 1.
	/// </summary>
	internal static int PlantGenMesh(CMyArPlantGen* generator, CArPlantMesh* pMesh)
	{
		if (*(int*)((nint)generator + 16) == 0)
		{
			GetOpenGL((GcRootOfCOpenGL*)((nint)generator + 20)).Mesh(pMesh);
		}
		return 1;
	}

	/// <summary>
	/// Forwards the block index to COpenGL.BeginBlock; PlantGenEndBlock closes the block without an
	/// index.
	/// </summary>
	internal static int PlantGenBeginBlock(CMyArPlantGen* generator, int Index)
	{
		GetOpenGL((GcRootOfCOpenGL*)((nint)generator + 20)).BeginBlock(Index);
		return 1;
	}

	internal static int PlantGenEndBlock(CMyArPlantGen* generator)
	{
		GetOpenGL((GcRootOfCOpenGL*)((nint)generator + 20)).EndBlock();
		return 1;
	}

	/// <summary>
	/// Allocates a normal GCHandle with a null target and stores its IntPtr in the root's first
	/// field. Until AssignOpenGLRoot sets a target, GetOpenGL returns null.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	internal static GcRootOfCOpenGL* InitializeOpenGLRoot(GcRootOfCOpenGL* root)
	{
		IntPtr handle = (IntPtr)GCHandle.Alloc(null);
		*(void**)root = handle.ToPointer();
		return root;
	}

	/// <summary>
	/// Frees the handle and then zeroes the field, so the root no longer refers to a handle.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	internal static void FreeOpenGLRoot(GcRootOfCOpenGL* root)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(void**)root);
		handle.Free();
		*(void**)root = null;
	}

	internal static OpenGLForm.COpenGL GetOpenGL(GcRootOfCOpenGL* root)
	{
		// The cast throws InvalidCastException if the target is some other type; a null target
		// gives null.
		GCHandle handle = (GCHandle)new IntPtr(*(void**)root);
		return (OpenGLForm.COpenGL)handle.Target;
	}

	internal static void DestructToolkit(CMyArToolkit* toolkit)
	{
		// Runs only the base CArToolkit destruction on the pointer reinterpreted as-is.
		DestructToolkitBase((CArToolkit*)toolkit);
	}

	internal static void DestructView(CMyArView* view)
	{
		DestructViewBase((CArView*)view);
	}

	internal static void DestructView(CMyThumbnailView* view)
	{
		DestructViewBase((CArView*)view);
	}

	internal static float cosf(float _X)
	{
		// Computes in double through msvcrt cos and narrows the result to float.
		return (float)cos((double)_X);
	}

	internal static float powf(float _X, float _Y)
	{
		return (float)pow((double)_X, (double)_Y);
	}

	internal static float sinf(float _X)
	{
		return (float)sin((double)_X);
	}

	/// <summary>
	/// These float overloads keep float arguments on float math by routing them through cosf, powf
	/// and sinf.
	/// </summary>
	internal static float cos(float _X)
	{
		return cosf(_X);
	}

	internal static float pow(float _X, float _Y)
	{
		return powf(_X, _Y);
	}

	internal static float sin(float _X)
	{
		return sinf(_X);
	}

	internal static MyVec3* Add(MyVec3* result, MyVec3* left, MyVec3* right)
	{
		// Sums the floats at offsets 0, 4 and 8 in double and narrows each sum. All three sums are
		// evaluated before ConstructVec3 writes, so result may alias left or right. Example: (1,
		// 2, 3) + (4, 5, 6) gives (5, 7, 9).
		ConstructVec3(result,
			(float)((double)(*(float*)left) + (double)(*(float*)right)),
			(float)((double)(*(float*)((nint)left + 4)) + (double)(*(float*)((nint)right + 4))),
			(float)((double)(*(float*)((nint)left + 8)) + (double)(*(float*)((nint)right + 8))));
		return result;
	}

	internal static MyVec3* Scale(MyVec3* result, MyVec3* vector, float factor)
	{
		// Each component is multiplied in double and narrowed. Example: (1, 2, 3) scaled by 0.5
		// gives (0.5, 1, 1.5).
		ConstructVec3(result,
			(float)((double)(*(float*)vector) * (double)factor),
			(float)((double)(*(float*)((nint)vector + 4)) * (double)factor),
			(float)((double)(*(float*)((nint)vector + 8)) * (double)factor));
		return result;
	}

	internal static void DestructMatrix(MyMatrix* matrix)
	{
		// The matrix holds four separately allocated row pointers, and each one is deleted; the
		// matrix's own memory is not freed.
		for (int row = 0; row < 4; row++)
		{
			@delete(((void**)matrix)[row]);
		}
	}

	internal static void* DeletingDestructor(CArPlantMesh* mesh, uint flags)
	{
		// Destroys the mesh and, if bit 0 of flags is set, frees it through DeleteMemory instead
		// of @delete.
		DestructPlantMesh(mesh);
		if ((flags & 1u) != 0u)
		{
			DeleteMemory(mesh);
		}
		return mesh;
	}

	[STAThread]
	internal static int main(string[] args)
	{
		// Visual styles and the text-rendering default must be set before any window is created;
		// Run blocks until Form1 closes.
		Application.EnableVisualStyles();
		Application.SetCompatibleTextRenderingDefault(false);
		Application.Run(new TreeEditor.Form1());
		return 0;
	}
}
