namespace DorsaVo.Utils
{

using global::System;
using global::Google.FlatBuffers;

public struct Voucher : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static Voucher GetRootAsVoucher(ByteBuffer _bb) { return GetRootAsVoucher(_bb, new Voucher()); }
  public static Voucher GetRootAsVoucher(ByteBuffer _bb, Voucher obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
  public Voucher __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public string RecieptNumber { get { int o = __p.__offset(4); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
#if ENABLE_SPAN_T
  public Span<byte> GetRecieptNumberBytes() { return __p.__vector_as_span(4); }
#else
  public ArraySegment<byte>? GetRecieptNumberBytes() { return __p.__vector_as_arraysegment(4); }
#endif
  public byte[] GetRecieptNumberArray() { return __p.__vector_as_array<byte>(4); }
  public string VoucherTitleNumber { get { int o = __p.__offset(6); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
#if ENABLE_SPAN_T
  public Span<byte> GetVoucherTitleNumberBytes() { return __p.__vector_as_span(6); }
#else
  public ArraySegment<byte>? GetVoucherTitleNumberBytes() { return __p.__vector_as_arraysegment(6); }
#endif
  public byte[] GetVoucherTitleNumberArray() { return __p.__vector_as_array<byte>(6); }
  public string AccountDate { get { int o = __p.__offset(8); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
#if ENABLE_SPAN_T
  public Span<byte> GetAccountDateBytes() { return __p.__vector_as_span(8); }
#else
  public ArraySegment<byte>? GetAccountDateBytes() { return __p.__vector_as_arraysegment(8); }
#endif
  public byte[] GetAccountDateArray() { return __p.__vector_as_array<byte>(8); }
  public string Sharding { get { int o = __p.__offset(10); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
#if ENABLE_SPAN_T
  public Span<byte> GetShardingBytes() { return __p.__vector_as_span(10); }
#else
  public ArraySegment<byte>? GetShardingBytes() { return __p.__vector_as_arraysegment(10); }
#endif
  public byte[] GetShardingArray() { return __p.__vector_as_array<byte>(10); }
  public string CompanyName { get { int o = __p.__offset(12); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
#if ENABLE_SPAN_T
  public Span<byte> GetCompanyNameBytes() { return __p.__vector_as_span(12); }
#else
  public ArraySegment<byte>? GetCompanyNameBytes() { return __p.__vector_as_arraysegment(12); }
#endif
  public byte[] GetCompanyNameArray() { return __p.__vector_as_array<byte>(12); }
  public string RecordMan { get { int o = __p.__offset(14); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
#if ENABLE_SPAN_T
  public Span<byte> GetRecordManBytes() { return __p.__vector_as_span(14); }
#else
  public ArraySegment<byte>? GetRecordManBytes() { return __p.__vector_as_arraysegment(14); }
#endif
  public byte[] GetRecordManArray() { return __p.__vector_as_array<byte>(14); }
  public string AuditPerson { get { int o = __p.__offset(16); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
#if ENABLE_SPAN_T
  public Span<byte> GetAuditPersonBytes() { return __p.__vector_as_span(16); }
#else
  public ArraySegment<byte>? GetAuditPersonBytes() { return __p.__vector_as_arraysegment(16); }
#endif
  public byte[] GetAuditPersonArray() { return __p.__vector_as_array<byte>(16); }
  public string VoucherMaker { get { int o = __p.__offset(18); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
#if ENABLE_SPAN_T
  public Span<byte> GetVoucherMakerBytes() { return __p.__vector_as_span(18); }
#else
  public ArraySegment<byte>? GetVoucherMakerBytes() { return __p.__vector_as_arraysegment(18); }
#endif
  public byte[] GetVoucherMakerArray() { return __p.__vector_as_array<byte>(18); }
  public string AmountInWords { get { int o = __p.__offset(20); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
#if ENABLE_SPAN_T
  public Span<byte> GetAmountInWordsBytes() { return __p.__vector_as_span(20); }
#else
  public ArraySegment<byte>? GetAmountInWordsBytes() { return __p.__vector_as_arraysegment(20); }
#endif
  public byte[] GetAmountInWordsArray() { return __p.__vector_as_array<byte>(20); }
  public string TotalDebit { get { int o = __p.__offset(22); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
#if ENABLE_SPAN_T
  public Span<byte> GetTotalDebitBytes() { return __p.__vector_as_span(22); }
#else
  public ArraySegment<byte>? GetTotalDebitBytes() { return __p.__vector_as_arraysegment(22); }
#endif
  public byte[] GetTotalDebitArray() { return __p.__vector_as_array<byte>(22); }
  public string TotalCredit { get { int o = __p.__offset(24); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
#if ENABLE_SPAN_T
  public Span<byte> GetTotalCreditBytes() { return __p.__vector_as_span(24); }
#else
  public ArraySegment<byte>? GetTotalCreditBytes() { return __p.__vector_as_arraysegment(24); }
#endif
  public byte[] GetTotalCreditArray() { return __p.__vector_as_array<byte>(24); }
  public Entry? Entries(int j) { int o = __p.__offset(26); return o != 0 ? (Entry?)(new Entry()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
  public int EntriesLength { get { int o = __p.__offset(26); return o != 0 ? __p.__vector_len(o) : 0; } }

  public static Offset<Voucher> CreateVoucher(FlatBufferBuilder builder,
      StringOffset reciept_numberOffset = default(StringOffset),
      StringOffset voucher_title_numberOffset = default(StringOffset),
      StringOffset account_dateOffset = default(StringOffset),
      StringOffset shardingOffset = default(StringOffset),
      StringOffset company_nameOffset = default(StringOffset),
      StringOffset record_manOffset = default(StringOffset),
      StringOffset audit_personOffset = default(StringOffset),
      StringOffset voucher_makerOffset = default(StringOffset),
      StringOffset amount_in_wordsOffset = default(StringOffset),
      StringOffset total_debitOffset = default(StringOffset),
      StringOffset total_creditOffset = default(StringOffset),
      VectorOffset entriesOffset = default(VectorOffset)) {
    builder.StartTable(12);
    Voucher.AddEntries(builder, entriesOffset);
    Voucher.AddTotalCredit(builder, total_creditOffset);
    Voucher.AddTotalDebit(builder, total_debitOffset);
    Voucher.AddAmountInWords(builder, amount_in_wordsOffset);
    Voucher.AddVoucherMaker(builder, voucher_makerOffset);
    Voucher.AddAuditPerson(builder, audit_personOffset);
    Voucher.AddRecordMan(builder, record_manOffset);
    Voucher.AddCompanyName(builder, company_nameOffset);
    Voucher.AddSharding(builder, shardingOffset);
    Voucher.AddAccountDate(builder, account_dateOffset);
    Voucher.AddVoucherTitleNumber(builder, voucher_title_numberOffset);
    Voucher.AddRecieptNumber(builder, reciept_numberOffset);
    return Voucher.EndVoucher(builder);
  }

  public static void StartVoucher(FlatBufferBuilder builder) { builder.StartTable(12); }
  public static void AddRecieptNumber(FlatBufferBuilder builder, StringOffset recieptNumberOffset) { builder.AddOffset(0, recieptNumberOffset.Value, 0); }
  public static void AddVoucherTitleNumber(FlatBufferBuilder builder, StringOffset voucherTitleNumberOffset) { builder.AddOffset(1, voucherTitleNumberOffset.Value, 0); }
  public static void AddAccountDate(FlatBufferBuilder builder, StringOffset accountDateOffset) { builder.AddOffset(2, accountDateOffset.Value, 0); }
  public static void AddSharding(FlatBufferBuilder builder, StringOffset shardingOffset) { builder.AddOffset(3, shardingOffset.Value, 0); }
  public static void AddCompanyName(FlatBufferBuilder builder, StringOffset companyNameOffset) { builder.AddOffset(4, companyNameOffset.Value, 0); }
  public static void AddRecordMan(FlatBufferBuilder builder, StringOffset recordManOffset) { builder.AddOffset(5, recordManOffset.Value, 0); }
  public static void AddAuditPerson(FlatBufferBuilder builder, StringOffset auditPersonOffset) { builder.AddOffset(6, auditPersonOffset.Value, 0); }
  public static void AddVoucherMaker(FlatBufferBuilder builder, StringOffset voucherMakerOffset) { builder.AddOffset(7, voucherMakerOffset.Value, 0); }
  public static void AddAmountInWords(FlatBufferBuilder builder, StringOffset amountInWordsOffset) { builder.AddOffset(8, amountInWordsOffset.Value, 0); }
  public static void AddTotalDebit(FlatBufferBuilder builder, StringOffset totalDebitOffset) { builder.AddOffset(9, totalDebitOffset.Value, 0); }
  public static void AddTotalCredit(FlatBufferBuilder builder, StringOffset totalCreditOffset) { builder.AddOffset(10, totalCreditOffset.Value, 0); }
  public static void AddEntries(FlatBufferBuilder builder, VectorOffset entriesOffset) { builder.AddOffset(11, entriesOffset.Value, 0); }
  public static VectorOffset CreateEntriesVector(FlatBufferBuilder builder, Offset<Entry>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
  public static VectorOffset CreateEntriesVectorBlock(FlatBufferBuilder builder, Offset<Entry>[] data) { builder.StartVector(4, data.Length, 4); builder.Add(data); return builder.EndVector(); }
  public static void StartEntriesVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static Offset<Voucher> EndVoucher(FlatBufferBuilder builder) {
    int o = builder.EndTable();
    return new Offset<Voucher>(o);
  }
}


}
