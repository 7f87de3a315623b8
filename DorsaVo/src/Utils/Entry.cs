namespace DorsaVo.Utils
{

using global::System;
using global::Google.FlatBuffers;

public struct Entry : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static Entry GetRootAsEntry(ByteBuffer _bb) { return GetRootAsEntry(_bb, new Entry()); }
  public static Entry GetRootAsEntry(ByteBuffer _bb, Entry obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
  public Entry __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public string Exp { get { int o = __p.__offset(4); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
#if ENABLE_SPAN_T
  public Span<byte> GetExpBytes() { return __p.__vector_as_span(4); }
#else
  public ArraySegment<byte>? GetExpBytes() { return __p.__vector_as_arraysegment(4); }
#endif
  public byte[] GetExpArray() { return __p.__vector_as_array<byte>(4); }
  public string AccountName { get { int o = __p.__offset(6); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
#if ENABLE_SPAN_T
  public Span<byte> GetAccountNameBytes() { return __p.__vector_as_span(6); }
#else
  public ArraySegment<byte>? GetAccountNameBytes() { return __p.__vector_as_arraysegment(6); }
#endif
  public byte[] GetAccountNameArray() { return __p.__vector_as_array<byte>(6); }
  public string Debit { get { int o = __p.__offset(8); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
#if ENABLE_SPAN_T
  public Span<byte> GetDebitBytes() { return __p.__vector_as_span(8); }
#else
  public ArraySegment<byte>? GetDebitBytes() { return __p.__vector_as_arraysegment(8); }
#endif
  public byte[] GetDebitArray() { return __p.__vector_as_array<byte>(8); }
  public string Credit { get { int o = __p.__offset(10); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
#if ENABLE_SPAN_T
  public Span<byte> GetCreditBytes() { return __p.__vector_as_span(10); }
#else
  public ArraySegment<byte>? GetCreditBytes() { return __p.__vector_as_arraysegment(10); }
#endif
  public byte[] GetCreditArray() { return __p.__vector_as_array<byte>(10); }
  public string Exchange { get { int o = __p.__offset(12); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
#if ENABLE_SPAN_T
  public Span<byte> GetExchangeBytes() { return __p.__vector_as_span(12); }
#else
  public ArraySegment<byte>? GetExchangeBytes() { return __p.__vector_as_arraysegment(12); }
#endif
  public byte[] GetExchangeArray() { return __p.__vector_as_array<byte>(12); }
  public string Fcur { get { int o = __p.__offset(14); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
#if ENABLE_SPAN_T
  public Span<byte> GetFcurBytes() { return __p.__vector_as_span(14); }
#else
  public ArraySegment<byte>? GetFcurBytes() { return __p.__vector_as_arraysegment(14); }
#endif
  public byte[] GetFcurArray() { return __p.__vector_as_array<byte>(14); }
  public string Unit { get { int o = __p.__offset(16); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
#if ENABLE_SPAN_T
  public Span<byte> GetUnitBytes() { return __p.__vector_as_span(16); }
#else
  public ArraySegment<byte>? GetUnitBytes() { return __p.__vector_as_arraysegment(16); }
#endif
  public byte[] GetUnitArray() { return __p.__vector_as_array<byte>(16); }
  public string Number { get { int o = __p.__offset(18); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
#if ENABLE_SPAN_T
  public Span<byte> GetNumberBytes() { return __p.__vector_as_span(18); }
#else
  public ArraySegment<byte>? GetNumberBytes() { return __p.__vector_as_arraysegment(18); }
#endif
  public byte[] GetNumberArray() { return __p.__vector_as_array<byte>(18); }
  public string UnitPrice { get { int o = __p.__offset(20); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
#if ENABLE_SPAN_T
  public Span<byte> GetUnitPriceBytes() { return __p.__vector_as_span(20); }
#else
  public ArraySegment<byte>? GetUnitPriceBytes() { return __p.__vector_as_arraysegment(20); }
#endif
  public byte[] GetUnitPriceArray() { return __p.__vector_as_array<byte>(20); }
  public string OriginMoney { get { int o = __p.__offset(22); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
#if ENABLE_SPAN_T
  public Span<byte> GetOriginMoneyBytes() { return __p.__vector_as_span(22); }
#else
  public ArraySegment<byte>? GetOriginMoneyBytes() { return __p.__vector_as_arraysegment(22); }
#endif
  public byte[] GetOriginMoneyArray() { return __p.__vector_as_array<byte>(22); }

  public static Offset<Entry> CreateEntry(FlatBufferBuilder builder,
      StringOffset expOffset = default(StringOffset),
      StringOffset account_nameOffset = default(StringOffset),
      StringOffset debitOffset = default(StringOffset),
      StringOffset creditOffset = default(StringOffset),
      StringOffset exchangeOffset = default(StringOffset),
      StringOffset fcurOffset = default(StringOffset),
      StringOffset unitOffset = default(StringOffset),
      StringOffset numberOffset = default(StringOffset),
      StringOffset unit_priceOffset = default(StringOffset),
      StringOffset origin_moneyOffset = default(StringOffset)) {
    builder.StartTable(10);
    Entry.AddOriginMoney(builder, origin_moneyOffset);
    Entry.AddUnitPrice(builder, unit_priceOffset);
    Entry.AddNumber(builder, numberOffset);
    Entry.AddUnit(builder, unitOffset);
    Entry.AddFcur(builder, fcurOffset);
    Entry.AddExchange(builder, exchangeOffset);
    Entry.AddCredit(builder, creditOffset);
    Entry.AddDebit(builder, debitOffset);
    Entry.AddAccountName(builder, account_nameOffset);
    Entry.AddExp(builder, expOffset);
    return Entry.EndEntry(builder);
  }

  public static void StartEntry(FlatBufferBuilder builder) { builder.StartTable(10); }
  public static void AddExp(FlatBufferBuilder builder, StringOffset expOffset) { builder.AddOffset(0, expOffset.Value, 0); }
  public static void AddAccountName(FlatBufferBuilder builder, StringOffset accountNameOffset) { builder.AddOffset(1, accountNameOffset.Value, 0); }
  public static void AddDebit(FlatBufferBuilder builder, StringOffset debitOffset) { builder.AddOffset(2, debitOffset.Value, 0); }
  public static void AddCredit(FlatBufferBuilder builder, StringOffset creditOffset) { builder.AddOffset(3, creditOffset.Value, 0); }
  public static void AddExchange(FlatBufferBuilder builder, StringOffset exchangeOffset) { builder.AddOffset(4, exchangeOffset.Value, 0); }
  public static void AddFcur(FlatBufferBuilder builder, StringOffset fcurOffset) { builder.AddOffset(5, fcurOffset.Value, 0); }
  public static void AddUnit(FlatBufferBuilder builder, StringOffset unitOffset) { builder.AddOffset(6, unitOffset.Value, 0); }
  public static void AddNumber(FlatBufferBuilder builder, StringOffset numberOffset) { builder.AddOffset(7, numberOffset.Value, 0); }
  public static void AddUnitPrice(FlatBufferBuilder builder, StringOffset unitPriceOffset) { builder.AddOffset(8, unitPriceOffset.Value, 0); }
  public static void AddOriginMoney(FlatBufferBuilder builder, StringOffset originMoneyOffset) { builder.AddOffset(9, originMoneyOffset.Value, 0); }
  public static Offset<Entry> EndEntry(FlatBufferBuilder builder) {
    int o = builder.EndTable();
    return new Offset<Entry>(o);
  }
}


}
