using DorsaVo.Utils;
using Google.FlatBuffers;
using Xunit;

namespace SelnoDex.Tests.DorsaVo
{
    // The print forms read fb.dat through these generated tables.
    public class FlatBuffersTests
    {
        [Fact]
        public void VoucherListRoundTrip()
        {
            var b = new FlatBufferBuilder(256);
            var entry = Entry.CreateEntry(b, b.CreateString("办公费"), b.CreateString("管理费用"), b.CreateString("100.00"), b.CreateString(""));
            var voucher = Voucher.CreateVoucher(b, b.CreateString("1"), b.CreateString("记-1"), b.CreateString("2026-11-30"),
                entriesOffset: Voucher.CreateEntriesVector(b, new[] { entry }));
            b.Finish(VoucherList.CreateVoucherList(b, VoucherList.CreateListVector(b, new[] { voucher })).Value);

            var list = VoucherList.GetRootAsVoucherList(new ByteBuffer(b.SizedByteArray()));
            Assert.Equal(1, list.ListLength);
            Voucher v = list.List(0).Value;
            Assert.Equal("记-1", v.VoucherTitleNumber);
            Assert.Equal(1, v.EntriesLength);
            Assert.Equal("管理费用", v.Entries(0).Value.AccountName);
            Assert.Equal("100.00", v.Entries(0).Value.Debit);
        }
    }
}
