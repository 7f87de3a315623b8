// Stand-in for the bookkeeping service: DorsaVo's print data (vouchers, subsidiary ledger, subject balances)
// computed from the vouchers it holds, written with DorsaVo's FlatBuffers tables as fb.dat inside fb.zip.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using DorsaVo.Utils;
using Google.FlatBuffers;
using ICSharpCode.SharpZipLib.Zip;
using Newtonsoft.Json.Linq;

namespace LedgerServer
{
    static class PrintData
    {
        /// <summary>
        /// DorsaVo reads the lists from the last element to the first (and a voucher's entries too), so they are stored reversed.
        /// </summary>
        public static byte[] Vouchers(Ledger l, Customer c, JObject q)
        {
            string from = Ledger.Period((string)q["beginPeriod"]), to = Ledger.Period((string)q["endPeriod"]);
            var ids = (q["vids"] as JArray)?.Select(v => (int)v).ToList() ?? new List<int>();
            int rows = Math.Max(1, (int?)q["expNum"] ?? 5), words = Math.Max(1, (int?)q["expWords"] ?? 35);
            var vouchers = c.Vouchers.Where(v => In(v.Period, from, to) && (ids.Count == 0 || ids.Contains(v.Id))).OrderBy(v => v.Period).ThenBy(v => v.No).ToList();
            if (vouchers.Count == 0)
                throw new Fail("所选期间没有凭证");
            var b = new FlatBufferBuilder(1024);
            Func<string, StringOffset> str = t => b.CreateString(t ?? "");
            var list = new List<Offset<Voucher>>();
            foreach (var v in vouchers)
            {
                decimal debit = v.Entries.Sum(e => e.Debit), credit = v.Entries.Sum(e => e.Credit);
                int pages = (v.Entries.Count + rows - 1) / rows;
                // A voucher with more entries than a page holds is split into pages "1/2", "2/2".
                for (int p = 0; p < pages; p++)
                {
                    var entries = v.Entries.Skip(p * rows).Take(rows).Select(e => Entry.CreateEntry(b, str(e.Exp.Length > words ? e.Exp.Substring(0, words) : e.Exp),
                        str(e.Code + " " + FullName(l, e.Code)), str(Money(e.Debit, "")), str(Money(e.Credit, "")))).Reverse().ToArray();
                    list.Add(Voucher.CreateVoucher(b, str(v.Attach.ToString()), str("记-" + v.No), str(v.Date), str(pages > 1 ? (p + 1) + "/" + pages : ""),
                        str(c.CustomerName), str(Flag(q, "showRecordMan", true) ? v.Recorder : ""),
                        str(Flag(q, "showAuditPerson", true) ? Pick((string)q["auditPerson"], v.Auditor) : ""),
                        str(Flag(q, "showVoucherMaker", true) ? Pick((string)q["voucherMaker"], v.Maker) : ""),
                        str(Words(debit)), str(Money(debit, "0.00")), str(Money(credit, "0.00")), Voucher.CreateEntriesVector(b, entries)));
                }
            }
            list.Reverse();
            b.Finish(VoucherList.CreateVoucherList(b, VoucherList.CreateListVector(b, list.ToArray())).Value);
            return Zip(b.SizedByteArray());
        }

        /// <summary>
        /// Per account: the opening balance, each voucher line with the running balance, then 本期合计 and 本年累计 per period.
        /// </summary>
        public static byte[] SubsidiaryLedger(Ledger l, Customer c, JObject q)
        {
            string from = Ledger.Period((string)q["startPeriod"]), to = Ledger.Period((string)q["endPeriod"]);
            var b = new FlatBufferBuilder(4096);
            Func<string, StringOffset> str = t => b.CreateString(t ?? "");
            var list = new List<Offset<Subsidiaryledger>>();
            foreach (var s in Accounts(l, q))
            {
                decimal balance = Opening(c, s, from);
                var lines = Lines(c, s, p => In(p, from, to)).ToList();
                if (!Flag(q, "showZero") && balance == 0 && lines.Count == 0)
                    continue;
                string name = FullName(l, s.Code);
                Action<string, string, string, string, decimal, decimal, string> row = (type, date, title, exp, debit, credit, period) =>
                    list.Add(Subsidiaryledger.CreateSubsidiaryledger(b, str(type), str(date), str(title), str(exp), str(""), str(Money(debit, "")), str(Money(credit, "")),
                        str(""), str(""), str(Side(s, balance)), str(Money(Math.Abs(balance), "0.00")), str(""), str(s.Code), str(name), str(period)));
                row("期初余额", from, "", "期初余额", 0, 0, from);
                foreach (string p in Ledger.Months(from, to))
                {
                    var month = lines.Where(t => t.Item1.Period == p).ToList();
                    foreach (var t in month)
                    {
                        balance += Sign(s) * (t.Item2.Debit - t.Item2.Credit);
                        row("", t.Item1.Date, "记-" + t.Item1.No, t.Item2.Exp, t.Item2.Debit, t.Item2.Credit, p);
                    }
                    row("本期合计", p, "", "本期合计", month.Sum(t => t.Item2.Debit), month.Sum(t => t.Item2.Credit), p);
                    var year = Lines(c, s, x => In(x, p.Substring(0, 4) + "01", p)).ToList();
                    row("本年累计", p, "", "本年累计", year.Sum(t => t.Item2.Debit), year.Sum(t => t.Item2.Credit), p);
                }
            }
            list.Reverse();
            b.Finish(SubsidiaryledgerList.CreateSubsidiaryledgerList(b, SubsidiaryledgerList.CreateListVector(b, list.ToArray())).Value);
            return Zip(b.SizedByteArray());
        }

        /// <summary>
        /// Per account: opening, period and year-to-date sums, closing, each balance on its debit or credit side.
        /// </summary>
        public static byte[] SubjectBalances(Ledger l, Customer c, JObject q)
        {
            string from = Ledger.Period((string)q["startPeriod"]), to = Ledger.Period((string)q["endPeriod"]);
            var b = new FlatBufferBuilder(4096);
            Func<decimal, StringOffset> money = m => b.CreateString(Money(m, ""));
            var none = b.CreateString("");
            var list = new List<Offset<SubjectBalance>>();
            foreach (var s in Accounts(l, q))
            {
                decimal begin = Opening(c, s, from);
                var period = Lines(c, s, p => In(p, from, to)).ToList();
                var year = Lines(c, s, p => In(p, to.Substring(0, 4) + "01", to)).ToList();
                decimal debit = period.Sum(t => t.Item2.Debit), credit = period.Sum(t => t.Item2.Credit), end = begin + Sign(s) * (debit - credit);
                if (!Flag(q, "showZero") && begin == 0 && end == 0 && year.Count == 0)
                    continue;
                // A balance in the account's own direction, turned into its debit-side amount.
                decimal b0 = Sign(s) * begin, b1 = Sign(s) * end;
                list.Add(SubjectBalance.CreateSubjectBalance(b, b.CreateString(s.Code), b.CreateString(FullName(l, s.Code)), none,
                    money(Math.Max(-b0, 0)), money(Math.Max(b0, 0)), none, none,
                    money(debit), none, money(credit), none,
                    money(year.Sum(t => t.Item2.Debit)), none, money(year.Sum(t => t.Item2.Credit)), none,
                    money(Math.Max(-b1, 0)), money(Math.Max(b1, 0))));
            }
            list.Reverse();
            b.Finish(SubjectBalanceList.CreateSubjectBalanceList(b, SubjectBalanceList.CreateListVector(b, list.ToArray())).Value);
            return Zip(b.SizedByteArray());
        }

        static IEnumerable<Subject> Accounts(Ledger l, JObject q)
        {
            var codes = (q["accountCodes"] as JArray)?.Select(t => (string)t).ToList() ?? new List<string>();
            return l.S.Subjects.Where(s => (codes.Count == 0 || codes.Contains(s.Code)) && (!Flag(q, "showSub") || l.IsLeaf(s))).OrderBy(s => s.Code);
        }

        static bool In(string period, string from, string to) { return string.CompareOrdinal(period, from) >= 0 && string.CompareOrdinal(period, to) <= 0; }

        static decimal Sign(Subject s) { return s.Dc == "贷" ? -1 : 1; }

        static string Side(Subject s, decimal balance) { return balance == 0 ? "平" : (balance > 0) == (s.Dc != "贷") ? "借" : "贷"; }

        // The voucher lines of an account and its sub-accounts, in booking order.
        static IEnumerable<Tuple<VoucherRec, Line>> Lines(Customer c, Subject s, Func<string, bool> period)
        {
            return c.Vouchers.Where(v => period(v.Period)).OrderBy(v => v.Period).ThenBy(v => v.Date).ThenBy(v => v.No)
                .SelectMany(v => v.Entries.Where(e => e.Code.StartsWith(s.Code)).Select(e => Tuple.Create(v, e)));
        }

        // The balance at the start of a period: the customer's opening balances plus every voucher before it.
        static decimal Opening(Customer c, Subject s, string period)
        {
            return c.Opening.Where(o => o.Key.StartsWith(s.Code)).Sum(o => o.Value)
                + Sign(s) * Lines(c, s, p => string.CompareOrdinal(p, period) < 0).Sum(t => t.Item2.Debit - t.Item2.Credit);
        }

        static string FullName(Ledger l, string code)
        {
            return string.Join("-", l.S.Subjects.Where(s => code.StartsWith(s.Code)).OrderBy(s => s.Code.Length).Select(s => s.Name));
        }

        static bool Flag(JObject q, string key, bool absent = false)
        {
            var v = q[key];
            return v == null ? absent : v.Type == JTokenType.Boolean ? (bool)v : (string)v == "1";
        }

        static string Pick(string asked, string stored) { return string.IsNullOrEmpty(asked) ? stored : asked; }

        static string Money(decimal m, string zero) { return m == 0 ? zero : m.ToString("0.00"); }

        /// <summary>
        /// 人民币大写, e.g. 10005.5 gives 壹万零伍元伍角.
        /// </summary>
        static string Words(decimal amount)
        {
            const string digits = "零壹贰叁肆伍陆柒捌玖", units = "仟佰拾", groups = "元万亿";
            long fen = (long)Math.Round(Math.Abs(amount) * 100, MidpointRounding.AwayFromZero), yuan = fen / 100;
            var sb = new StringBuilder(amount < 0 ? "负" : "");
            bool zero = false;
            string text = yuan.ToString();
            for (int i = 0; i < text.Length; i++)
            {
                int d = text[i] - '0', pos = text.Length - 1 - i;
                if (d == 0)
                    zero = sb.Length > 0 && sb[sb.Length - 1] != '负';
                else
                {
                    if (zero)
                        sb.Append('零');
                    zero = false;
                    sb.Append(digits[d]);
                    if (pos % 4 != 0)
                        sb.Append(units[3 - pos % 4]);
                }
                // A group of four that holds any digit gets its unit, and a zero does not cross it.
                if (pos % 4 == 0 && pos > 0 && text.Substring(Math.Max(0, i - 3), Math.Min(4, i + 1)).Trim('0').Length > 0)
                {
                    sb.Append(groups[pos / 4 % 2 == 1 ? 1 : 2]);
                    zero = false;
                }
            }
            if (yuan > 0)
                sb.Append('元');
            long jiao = fen / 10 % 10, cent = fen % 10;
            if (jiao == 0 && cent == 0)
                return (yuan == 0 ? "零元" : sb.ToString()) + "整";
            if (jiao > 0)
                sb.Append(digits[(int)jiao]).Append('角');
            else if (yuan > 0)
                sb.Append('零');
            if (cent > 0)
                sb.Append(digits[(int)cent]).Append('分');
            return sb.ToString();
        }

        static byte[] Zip(byte[] fb)
        {
            using (var ms = new MemoryStream())
            {
                using (var zip = new ZipOutputStream(ms) { IsStreamOwner = false, UseZip64 = UseZip64.Off })
                {
                    zip.PutNextEntry(new ZipEntry("fb.dat") { DateTime = DateTime.Now, Size = fb.Length });
                    zip.Write(fb, 0, fb.Length);
                    zip.CloseEntry();
                }
                return ms.ToArray();
            }
        }
    }
}
