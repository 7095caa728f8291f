// Stand-in for the C++ standard library of the tree editor's native half: the containers, iterators
// and tags behind the pointers of the tree editor's Module1 plumbing, and the short-named template functions it
// calls. Layouts follow the offsets Module1 reads (iterator: proxy +0, container or element +4,
// offset +8; deque element stride 28, one element a block).
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace std
{
	[StructLayout(LayoutKind.Sequential, Size = 28), NativeCppClass] internal struct Record { private long storage; }
	[StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass] internal struct ek { private int storage; }
	[StructLayout(LayoutKind.Sequential, Size = 12), NativeCppClass] internal struct VectorIteratorOfRecord { private long storage; }
	[StructLayout(LayoutKind.Sequential, Size = 12), NativeCppClass] internal struct DequeConstIteratorOfRecord { private long storage; }
	[StructLayout(LayoutKind.Sequential, Size = 12), NativeCppClass] internal struct DequeIteratorOfRecord { private long storage; }
	[StructLayout(LayoutKind.Sequential, Size = 12), NativeCppClass] internal struct UncheckedDequeConstIteratorOfRecord { private long storage; }
	[StructLayout(LayoutKind.Sequential, Size = 12), NativeCppClass] internal struct UncheckedDequeIteratorOfRecord { private long storage; }
	internal struct IteratorBase { public int _Mycont; }
	internal struct _Container_base { }
	internal unsafe struct DequeOfRecord { public _Container_base _Base; public AllocatorOfRecord _Alval; public Record** _Map; public uint _Mapsize, _Myoff, _Mysize; }
	// allocators
	internal struct cp { } internal struct AllocatorOfRecord { } internal struct cz { } internal struct df { }
	internal struct AllocatorOfRecordPointer { } internal struct ed { } internal struct ee { } internal struct eh { } internal struct ei { }
	// red-black trees
	internal struct az { [StructLayout(LayoutKind.Sequential, Size = 12), NativeCppClass] internal struct const_iterator { private long storage; } }
	internal struct ba { [StructLayout(LayoutKind.Sequential, Size = 12), NativeCppClass] internal struct const_iterator { private long storage; } }
	internal struct eb { internal unsafe struct _Node { public _Node* _Left, _Parent, _Right; public sbyte _Color, _Isnil; } }
	internal struct ef { internal unsafe struct _Node { public _Node* _Left, _Parent, _Right; public ek _Myval; public sbyte _Color, _Isnil; } }
	// tags
	internal struct _Different_checked_iterator_base_type_tag { }
	internal struct _Unchanged_checked_iterator_base_type_tag { }
	internal struct _Nonscalar_ptr_iterator_tag { }
	internal struct _Scalar_ptr_iterator_tag { }
	internal struct _Range_checked_iterator_tag { }
	internal struct forward_iterator_tag { }
	internal struct random_access_iterator_tag { }
}

internal unsafe partial class Module1
{
	// tree nodes: _Isnil, _Left, _Max, _Parent
	internal static sbyte* NodeIsNil(std.eb._Node* node) { return &node->_Isnil; }
	internal static std.eb._Node** NodeLeft(std.eb._Node* node) { return &node->_Left; }
	internal static std.eb._Node** NodeParent(std.eb._Node* node) { return &node->_Parent; }
	internal static std.eb._Node* TreeMax(std.eb._Node* node)
	{
		while (node->_Right->_Isnil == 0) node = node->_Right;
		return node;
	}
	internal static sbyte* NodeIsNil(std.ef._Node* node) { return &node->_Isnil; }
	internal static std.ef._Node** NodeLeft(std.ef._Node* node) { return &node->_Left; }
	internal static std.ef._Node** NodeParent(std.ef._Node* node) { return &node->_Parent; }
	internal static std.ef._Node* TreeMax(std.ef._Node* node)
	{
		while (node->_Right->_Isnil == 0) node = node->_Right;
		return node;
	}
	internal static void DestroyValue(std.ek* value) { *value = default(std.ek); }

	// 28-byte records: copy-construct, assign, destroy; uninitialized copies; allocator
	internal static std.Record* CopyConstruct(std.Record* _Ptr, std.Record* _Val) { *_Ptr = *_Val; return _Ptr; }
	internal static std.Record* AssignElement(std.Record* _Left, std.Record* _Right) { *_Left = *_Right; return _Left; }
	internal static void DestroyElement(std.Record* _Ptr) { *_Ptr = default(std.Record); }
	internal static std.Record* CopyConstructRange(std.Record* _First, std.Record* _Last, std.Record* _Dest, std.AllocatorOfRecord* _Al)
	{
		for (; _First != _Last; _First = (std.Record*)((nint)_First + 28), _Dest = (std.Record*)((nint)_Dest + 28))
		{
			Construct(_Al, _Dest, _First);
		}
		return _Dest;
	}
	internal static std.Record* CopyConstructRange(std.VectorIteratorOfRecord _First, std.VectorIteratorOfRecord _Last, std.Record* _Dest, std.AllocatorOfRecord* _Al)
	{
		return CopyConstructRange(GetIteratorPointer(&_First), GetIteratorPointer(&_Last), _Dest, _Al);
	}
	internal static void AllocatorDestroy(std.AllocatorOfRecord* _Al, std.Record* _Ptr) { Destroy(_Ptr); }
	internal static uint AllocatorMaxSize(std.AllocatorOfRecord* _Al) { return uint.MaxValue / 28u; }
	/// <summary>
	/// malloc gives null when memory runs out, unlike std::allocator's allocate in the C++ library,
	/// which throws std::bad_alloc; callers of this stub get no exception.
	/// </summary>
	internal static std.Record** AllocatePointers(uint _Count, std.Record** _Type) { return (std.Record**)malloc((nuint)_Count * (nuint)sizeof(std.Record*)); }
	internal static void FillPointers(std.Record** _First, uint _Count, std.Record** _Val) { FillN(_First, _Count, _Val, default(std._Range_checked_iterator_tag)); }

	// deque iterators
	internal static std.IteratorBase* ResetIteratorBase(std.IteratorBase* iterator) { iterator->_Mycont = 0; return iterator; }
	internal static std.Record* DequeElement(std.UncheckedDequeConstIteratorOfRecord* iterator)
	{
		std.DequeOfRecord* deque = *(std.DequeOfRecord**)((nint)iterator + 4);
		return deque->_Map[*(uint*)((nint)iterator + 8) % deque->_Mapsize];
	}
	internal static std.Record* DequeElement(std.DequeConstIteratorOfRecord* iterator) { return DequeElement((std.UncheckedDequeConstIteratorOfRecord*)iterator); }
	internal static std.UncheckedDequeConstIteratorOfRecord* CopyIterator(std.DequeConstIteratorOfRecord* iterator, std.UncheckedDequeConstIteratorOfRecord* result) { *result = *(std.UncheckedDequeConstIteratorOfRecord*)iterator; return result; }
	internal static std.UncheckedDequeIteratorOfRecord* CopyIterator(std.DequeIteratorOfRecord* iterator, std.UncheckedDequeIteratorOfRecord* result) { *result = *(std.UncheckedDequeIteratorOfRecord*)iterator; return result; }
	internal static std.DequeConstIteratorOfRecord* AdvanceIterator(std.DequeConstIteratorOfRecord* iterator, int _Off) { *(int*)((nint)iterator + 8) += _Off; return iterator; }
	internal static std.DequeIteratorOfRecord* AdvanceIterator(std.DequeIteratorOfRecord* iterator, int _Off) { *(int*)((nint)iterator + 8) += _Off; return iterator; }
	internal static int IteratorDifference(std.DequeConstIteratorOfRecord* _Last, std.DequeConstIteratorOfRecord* _First) { return Difference((std.UncheckedDequeConstIteratorOfRecord*)_Last, (std.UncheckedDequeConstIteratorOfRecord*)_First); }
}
