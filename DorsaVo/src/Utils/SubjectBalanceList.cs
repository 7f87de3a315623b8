/*
 * Reads and writes a FlatBuffers table whose one field is a vector of SubjectBalance tables.
 * Readers call GetRootAsSubjectBalanceList on a finished buffer, then walk it with ListLength and
 * List. Writers build every SubjectBalance and the offset vector first, then start the table, add
 * the vector, end it and call a Finish method. The vector must exist before StartTable because the
 * builder cannot create other objects while a table is open.
 */
namespace DorsaVo.Utils
{

using global::System;
using global::Google.FlatBuffers;

public struct SubjectBalanceList : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static SubjectBalanceList GetRootAsSubjectBalanceList(ByteBuffer _bb) { return GetRootAsSubjectBalanceList(_bb, new SubjectBalanceList()); }
  /// <summary>
  /// The root is a 4-byte offset stored at the buffer's current position and counted from that
  /// position.
  /// </summary>
  public static SubjectBalanceList GetRootAsSubjectBalanceList(ByteBuffer _bb, SubjectBalanceList obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
  public SubjectBalanceList __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// Each vector slot is a 4-byte relative offset, so element j sits at j * 4 and __indirect
  /// follows it to its table. Keep j below ListLength; the result is null when the field was never
  /// written.
  /// </summary>
  public SubjectBalance? List(int j) { int o = __p.__offset(4); return o != 0 ? (SubjectBalance?)(new SubjectBalance()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
  /// <summary>
  /// An absent field reads as length 0, so a loop over List(j) runs zero times.
  /// </summary>
  public int ListLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }

  public static Offset<SubjectBalanceList> CreateSubjectBalanceList(FlatBufferBuilder builder,
      VectorOffset listOffset = default(VectorOffset)) {
    builder.StartTable(1);
    SubjectBalanceList.AddList(builder, listOffset);
    return SubjectBalanceList.EndSubjectBalanceList(builder);
  }

  public static void StartSubjectBalanceList(FlatBufferBuilder builder) { builder.StartTable(1); }
  public static void AddList(FlatBufferBuilder builder, VectorOffset listOffset) { builder.AddOffset(0, listOffset.Value, 0); }
  /// <summary>
  /// Offsets are added last to first because the builder writes back to front, which leaves data[0]
  /// first in the finished vector.
  /// </summary>
  public static VectorOffset CreateListVector(FlatBufferBuilder builder, Offset<SubjectBalance>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
  public static VectorOffset CreateListVectorBlock(FlatBufferBuilder builder, Offset<SubjectBalance>[] data) { builder.StartVector(4, data.Length, 4); builder.Add(data); return builder.EndVector(); }
  public static void StartListVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static Offset<SubjectBalanceList> EndSubjectBalanceList(FlatBufferBuilder builder) {
    int o = builder.EndTable();
    return new Offset<SubjectBalanceList>(o);
  }
  public static void FinishSubjectBalanceListBuffer(FlatBufferBuilder builder, Offset<SubjectBalanceList> offset) { builder.Finish(offset.Value); }
  /// <summary>
  /// Puts a 4-byte size before the root so that several buffers can be read back from one stream.
  /// </summary>
  public static void FinishSizePrefixedSubjectBalanceListBuffer(FlatBufferBuilder builder, Offset<SubjectBalanceList> offset) { builder.FinishSizePrefixed(offset.Value); }
}


}
