/*
 * Turns one shared UTF-8 byte array into up to 355 strings on demand, each getter naming a fixed
 * cache slot, a byte offset and a byte count. On a getter's first call its slot is null, so
 * DecodeAndCache decodes that byte range, stores the text in the slot and returns it; later calls
 * return the stored string without decoding again. Both static arrays are shared by every getter
 * and must be assigned before any getter runs. The byte ranges lie end to end, each offset equal
 * to the previous offset plus the previous count, from byte 0 to byte 7421 (7401 + 20).
 */
using System.Runtime.InteropServices;
namespace Resources
{
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    internal partial class StringTable
    {
        /// <summary>
        /// Every getter reads its text from a slice of this array. The last slice, in GetString354,
        /// ends at 7401 + 20 = 7421, so the array must hold at least 7421 bytes. If the field is
        /// still null, the first decode throws instead of returning text.
        /// </summary>
        internal static byte[] Utf8Bytes;
        /// <summary>
        /// One slot per getter, indexed by the number in the getter's name; a null slot means that
        /// entry has not been decoded yet. Indices run from 0 to 354, so the array needs at least
        /// 355 elements. If the field itself is null, any getter throws on its first index access.
        /// </summary>
        static internal string[] CachedStrings;

        /// <summary>
        /// Decodes count bytes starting at offset and stores the result in slot index, so the index
        /// and the byte range passed in must belong to the same getter. Nothing is checked here: a
        /// range past the end of Utf8Bytes throws before the store, the slot stays null, and the
        /// next call of that getter tries the same decode again.
        /// </summary>
        private static string DecodeAndCache(int index, int offset, int count)
        {
            // Count is measured in bytes, not characters, so a slice holding multi-byte characters
            // gives a string shorter than its count. Encoding.UTF8 does not throw on malformed
            // input but substitutes replacement characters, so a slice boundary that splits a
            // character produces replacement text. Offsets therefore have to fall on character
            // boundaries.
            var text = System.Text.Encoding.UTF8.GetString(Utf8Bytes, offset, count);
            // Storing before returning means the next call of the same getter finds a non-null
            // slot, and its ?? returns that slot without reaching this method.
            CachedStrings[index] = text;
            // Returning the value just stored means the first call and every later cached call of
            // a getter hand back the same string instance.
            return text;
        }

        /// <summary>
        /// Every getter follows this pattern: ?? returns the slot when it is non-null and calls
        /// DecodeAndCache only when it is null. Slice 0 covers bytes 0 to 31 (offset 0, count 32),
        /// so the next getter starts at 32.
        /// </summary>
        static public string GetString0()
        {
            return CachedStrings[0] ?? DecodeAndCache(0, 0, 32);
        }

        /// <summary>
        /// Covers bytes 32 to 42. The sum 32 + 11 = 43 is GetString2's offset, and every later
        /// offset follows the same previous-offset-plus-previous-count rule.
        /// </summary>
        static public string GetString1()
        {
            return CachedStrings[1] ?? DecodeAndCache(1, 32, 11);
        }

        static public string GetString2()
        {
            return CachedStrings[2] ?? DecodeAndCache(2, 43, 36);
        }

        /// <summary>
        /// The 141-byte slice from 79 has the largest count in the table and covers bytes 79 to
        /// 219. The sum 79 + 141 = 220 gives GetString4's offset.
        /// </summary>
        static public string GetString3()
        {
            return CachedStrings[3] ?? DecodeAndCache(3, 79, 141);
        }

        /// <summary>
        /// Reads the single byte at 220. With the default UTF-8 decoder a one-byte slice yields
        /// exactly one character, either that ASCII character or a replacement character.
        /// </summary>
        static public string GetString4()
        {
            return CachedStrings[4] ?? DecodeAndCache(4, 220, 1);
        }

        /// <summary>
        /// Covers bytes 221 to 240. Sandwiched between the one-byte slices of GetString4 and
        /// GetString6, it shows that counts of every size follow the same contiguity rule: 221 + 20
        /// = 241.
        /// </summary>
        static public string GetString5()
        {
            return CachedStrings[5] ?? DecodeAndCache(5, 221, 20);
        }

        static public string GetString6()
        {
            return CachedStrings[6] ?? DecodeAndCache(6, 241, 1);
        }

        static public string GetString7()
        {
            return CachedStrings[7] ?? DecodeAndCache(7, 242, 10);
        }

        static public string GetString8()
        {
            return CachedStrings[8] ?? DecodeAndCache(8, 252, 6);
        }

        /// <summary>
        /// A count of 0 reads no bytes, so GetString9 and GetString10 share offset 258 without
        /// overlapping. The zero-length result is still a non-null string, so after the first call
        /// the slot satisfies ?? and is returned directly.
        /// </summary>
        static public string GetString9()
        {
            return CachedStrings[9] ?? DecodeAndCache(9, 258, 0);
        }

        /// <summary>
        /// Starts at 258, the same offset as GetString9, because the zero-length slice before it
        /// advanced nothing. It covers bytes 258 to 267, and 258 + 10 = 268 is GetString11's
        /// offset.
        /// </summary>
        static public string GetString10()
        {
            return CachedStrings[10] ?? DecodeAndCache(10, 258, 10);
        }

        static public string GetString11()
        {
            return CachedStrings[11] ?? DecodeAndCache(11, 268, 6);
        }

        static public string GetString12()
        {
            return CachedStrings[12] ?? DecodeAndCache(12, 274, 8);
        }

        /// <summary>
        /// GetString13 and GetString14 each read 4 bytes, at 282 and at 286. Equal counts do not
        /// make the two entries interchangeable, since each has its own range and its own slot.
        /// </summary>
        static public string GetString13()
        {
            return CachedStrings[13] ?? DecodeAndCache(13, 282, 4);
        }

        static public string GetString14()
        {
            return CachedStrings[14] ?? DecodeAndCache(14, 286, 4);
        }

        /// <summary>
        /// Covers bytes 290 to 315, and 290 + 26 = 316 matches GetString16's offset. A mismatch
        /// anywhere in the chain would make two getters share bytes or leave bytes unread.
        /// </summary>
        static public string GetString15()
        {
            return CachedStrings[15] ?? DecodeAndCache(15, 290, 26);
        }

        static public string GetString16()
        {
            return CachedStrings[16] ?? DecodeAndCache(16, 316, 20);
        }

        /// <summary>
        /// GetString16 and GetString17 are both 20 bytes long, at 316 and at 336. Together they
        /// cover 316 to 355, and GetString18 continues at 356.
        /// </summary>
        static public string GetString17()
        {
            return CachedStrings[17] ?? DecodeAndCache(17, 336, 20);
        }

        static public string GetString18()
        {
            return CachedStrings[18] ?? DecodeAndCache(18, 356, 4);
        }

        static public string GetString19()
        {
            return CachedStrings[19] ?? DecodeAndCache(19, 360, 5);
        }

        static public string GetString20()
        {
            return CachedStrings[20] ?? DecodeAndCache(20, 365, 7);
        }

        /// <summary>
        /// GetString21 and GetString22 are both 23 bytes long, covering bytes 372 to 394 and 395 to
        /// 417. They decode different ranges into different slots, so a change to one count shifts
        /// every later offset.
        /// </summary>
        static public string GetString21()
        {
            return CachedStrings[21] ?? DecodeAndCache(21, 372, 23);
        }

        static public string GetString22()
        {
            return CachedStrings[22] ?? DecodeAndCache(22, 395, 23);
        }

        static public string GetString23()
        {
            return CachedStrings[23] ?? DecodeAndCache(23, 418, 1);
        }

        /// <summary>
        /// GetString23 to GetString27 use counts 1, 2, 1, 2 and 6 starting at 418. Running sums
        /// give offsets 419, 421, 422 and 424, and the chain continues at 430.
        /// </summary>
        static public string GetString24()
        {
            return CachedStrings[24] ?? DecodeAndCache(24, 419, 2);
        }

        static public string GetString25()
        {
            return CachedStrings[25] ?? DecodeAndCache(25, 421, 1);
        }

        static public string GetString26()
        {
            return CachedStrings[26] ?? DecodeAndCache(26, 422, 2);
        }

        static public string GetString27()
        {
            return CachedStrings[27] ?? DecodeAndCache(27, 424, 6);
        }

        /// <summary>
        /// GetString28, GetString29 and GetString30 each read one byte, at 430, 431 and 432.
        /// GetString31 then starts at 433.
        /// </summary>
        static public string GetString28()
        {
            return CachedStrings[28] ?? DecodeAndCache(28, 430, 1);
        }

        static public string GetString29()
        {
            return CachedStrings[29] ?? DecodeAndCache(29, 431, 1);
        }

        static public string GetString30()
        {
            return CachedStrings[30] ?? DecodeAndCache(30, 432, 1);
        }

        static public string GetString31()
        {
            return CachedStrings[31] ?? DecodeAndCache(31, 433, 13);
        }

        static public string GetString32()
        {
            return CachedStrings[32] ?? DecodeAndCache(32, 446, 7);
        }

        static public string GetString33()
        {
            return CachedStrings[33] ?? DecodeAndCache(33, 453, 11);
        }

        static public string GetString34()
        {
            return CachedStrings[34] ?? DecodeAndCache(34, 464, 9);
        }

        /// <summary>
        /// Covers bytes 473 to 558 with 86 bytes, and GetString36 starts at 473 + 86 = 559. A long
        /// slice is decoded once and then served from slot 35.
        /// </summary>
        static public string GetString35()
        {
            return CachedStrings[35] ?? DecodeAndCache(35, 473, 86);
        }

        static public string GetString36()
        {
            return CachedStrings[36] ?? DecodeAndCache(36, 559, 15);
        }

        static public string GetString37()
        {
            return CachedStrings[37] ?? DecodeAndCache(37, 574, 6);
        }

        static public string GetString38()
        {
            return CachedStrings[38] ?? DecodeAndCache(38, 580, 10);
        }

        static public string GetString39()
        {
            return CachedStrings[39] ?? DecodeAndCache(39, 590, 12);
        }

        static public string GetString40()
        {
            return CachedStrings[40] ?? DecodeAndCache(40, 602, 1);
        }

        /// <summary>
        /// GetString40 reads one byte at 602. GetString41, GetString42 and GetString43 then follow
        /// with 24, 27 and 31 bytes, at 603, 627 and 654.
        /// </summary>
        static public string GetString41()
        {
            return CachedStrings[41] ?? DecodeAndCache(41, 603, 24);
        }

        static public string GetString42()
        {
            return CachedStrings[42] ?? DecodeAndCache(42, 627, 27);
        }

        static public string GetString43()
        {
            return CachedStrings[43] ?? DecodeAndCache(43, 654, 31);
        }

        static public string GetString44()
        {
            return CachedStrings[44] ?? DecodeAndCache(44, 685, 18);
        }

        /// <summary>
        /// Covers bytes 703 to 787. GetString46's 67 bytes then run from 788 to 854, and the
        /// one-byte GetString47 sits at 855.
        /// </summary>
        static public string GetString45()
        {
            return CachedStrings[45] ?? DecodeAndCache(45, 703, 85);
        }

        static public string GetString46()
        {
            return CachedStrings[46] ?? DecodeAndCache(46, 788, 67);
        }

        static public string GetString47()
        {
            return CachedStrings[47] ?? DecodeAndCache(47, 855, 1);
        }

        static public string GetString48()
        {
            return CachedStrings[48] ?? DecodeAndCache(48, 856, 3);
        }

        static public string GetString49()
        {
            return CachedStrings[49] ?? DecodeAndCache(49, 859, 18);
        }

        static public string GetString50()
        {
            return CachedStrings[50] ?? DecodeAndCache(50, 877, 6);
        }

        static public string GetString51()
        {
            return CachedStrings[51] ?? DecodeAndCache(51, 883, 28);
        }

        static public string GetString52()
        {
            return CachedStrings[52] ?? DecodeAndCache(52, 911, 5);
        }

        static public string GetString53()
        {
            return CachedStrings[53] ?? DecodeAndCache(53, 916, 11);
        }

        static public string GetString54()
        {
            return CachedStrings[54] ?? DecodeAndCache(54, 927, 13);
        }

        static public string GetString55()
        {
            return CachedStrings[55] ?? DecodeAndCache(55, 940, 7);
        }

        /// <summary>
        /// Covers bytes 947 to 1053 with 107 bytes. The sum 947 + 107 = 1054 is GetString57's
        /// offset.
        /// </summary>
        static public string GetString56()
        {
            return CachedStrings[56] ?? DecodeAndCache(56, 947, 107);
        }

        static public string GetString57()
        {
            return CachedStrings[57] ?? DecodeAndCache(57, 1054, 5);
        }

        static public string GetString58()
        {
            return CachedStrings[58] ?? DecodeAndCache(58, 1059, 3);
        }

        static public string GetString59()
        {
            return CachedStrings[59] ?? DecodeAndCache(59, 1062, 13);
        }

        static public string GetString60()
        {
            return CachedStrings[60] ?? DecodeAndCache(60, 1075, 20);
        }

        static public string GetString61()
        {
            return CachedStrings[61] ?? DecodeAndCache(61, 1095, 5);
        }

        static public string GetString62()
        {
            return CachedStrings[62] ?? DecodeAndCache(62, 1100, 9);
        }

        static public string GetString63()
        {
            return CachedStrings[63] ?? DecodeAndCache(63, 1109, 1);
        }

        static public string GetString64()
        {
            return CachedStrings[64] ?? DecodeAndCache(64, 1110, 10);
        }

        /// <summary>
        /// Covers bytes 1120 to 1146, and GetString66 starts at 1120 + 27 = 1147.
        /// </summary>
        static public string GetString65()
        {
            return CachedStrings[65] ?? DecodeAndCache(65, 1120, 27);
        }

        static public string GetString66()
        {
            return CachedStrings[66] ?? DecodeAndCache(66, 1147, 14);
        }

        static public string GetString67()
        {
            return CachedStrings[67] ?? DecodeAndCache(67, 1161, 24);
        }

        static public string GetString68()
        {
            return CachedStrings[68] ?? DecodeAndCache(68, 1185, 14);
        }

        static public string GetString69()
        {
            return CachedStrings[69] ?? DecodeAndCache(69, 1199, 23);
        }

        /// <summary>
        /// GetString70 and GetString71 read 11 bytes each, at 1222 and at 1233. Together they end
        /// at byte 1243, and GetString72 continues at 1244.
        /// </summary>
        static public string GetString70()
        {
            return CachedStrings[70] ?? DecodeAndCache(70, 1222, 11);
        }

        static public string GetString71()
        {
            return CachedStrings[71] ?? DecodeAndCache(71, 1233, 11);
        }

        static public string GetString72()
        {
            return CachedStrings[72] ?? DecodeAndCache(72, 1244, 5);
        }

        static public string GetString73()
        {
            return CachedStrings[73] ?? DecodeAndCache(73, 1249, 7);
        }

        static public string GetString74()
        {
            return CachedStrings[74] ?? DecodeAndCache(74, 1256, 22);
        }

        static public string GetString75()
        {
            return CachedStrings[75] ?? DecodeAndCache(75, 1278, 24);
        }

        static public string GetString76()
        {
            return CachedStrings[76] ?? DecodeAndCache(76, 1302, 20);
        }

        /// <summary>
        /// Covers bytes 1322 to 1411 with 90 bytes. GetString79 also reads 90 bytes, from 1428 to
        /// 1517, while GetString78's 16 bytes fill 1412 to 1427 between them.
        /// </summary>
        static public string GetString77()
        {
            return CachedStrings[77] ?? DecodeAndCache(77, 1322, 90);
        }

        static public string GetString78()
        {
            return CachedStrings[78] ?? DecodeAndCache(78, 1412, 16);
        }

        static public string GetString79()
        {
            return CachedStrings[79] ?? DecodeAndCache(79, 1428, 90);
        }

        static public string GetString80()
        {
            return CachedStrings[80] ?? DecodeAndCache(80, 1518, 17);
        }

        static public string GetString81()
        {
            return CachedStrings[81] ?? DecodeAndCache(81, 1535, 7);
        }

        static public string GetString82()
        {
            return CachedStrings[82] ?? DecodeAndCache(82, 1542, 5);
        }

        static public string GetString83()
        {
            return CachedStrings[83] ?? DecodeAndCache(83, 1547, 12);
        }

        static public string GetString84()
        {
            return CachedStrings[84] ?? DecodeAndCache(84, 1559, 12);
        }

        static public string GetString85()
        {
            return CachedStrings[85] ?? DecodeAndCache(85, 1571, 13);
        }

        static public string GetString86()
        {
            return CachedStrings[86] ?? DecodeAndCache(86, 1584, 9);
        }

        static public string GetString87()
        {
            return CachedStrings[87] ?? DecodeAndCache(87, 1593, 13);
        }

        static public string GetString88()
        {
            return CachedStrings[88] ?? DecodeAndCache(88, 1606, 10);
        }

        static public string GetString89()
        {
            return CachedStrings[89] ?? DecodeAndCache(89, 1616, 13);
        }

        static public string GetString90()
        {
            return CachedStrings[90] ?? DecodeAndCache(90, 1629, 12);
        }

        static public string GetString91()
        {
            return CachedStrings[91] ?? DecodeAndCache(91, 1641, 6);
        }

        /// <summary>
        /// GetString92 to GetString94 read 3, 4 and 4 bytes from 1647. Offsets 1650 and 1654
        /// follow, and GetString95 starts at 1658.
        /// </summary>
        static public string GetString92()
        {
            return CachedStrings[92] ?? DecodeAndCache(92, 1647, 3);
        }

        static public string GetString93()
        {
            return CachedStrings[93] ?? DecodeAndCache(93, 1650, 4);
        }

        static public string GetString94()
        {
            return CachedStrings[94] ?? DecodeAndCache(94, 1654, 4);
        }

        static public string GetString95()
        {
            return CachedStrings[95] ?? DecodeAndCache(95, 1658, 9);
        }

        /// <summary>
        /// GetString96 to GetString103 are short slices of 1, 4, 2, 5, 3, 1, 2 and 1 bytes starting
        /// at 1667. Summing them, 19 bytes in all, gives 1686, the offset of GetString104.
        /// </summary>
        static public string GetString96()
        {
            return CachedStrings[96] ?? DecodeAndCache(96, 1667, 1);
        }

        static public string GetString97()
        {
            return CachedStrings[97] ?? DecodeAndCache(97, 1668, 4);
        }

        static public string GetString98()
        {
            return CachedStrings[98] ?? DecodeAndCache(98, 1672, 2);
        }

        static public string GetString99()
        {
            return CachedStrings[99] ?? DecodeAndCache(99, 1674, 5);
        }

        static public string GetString100()
        {
            return CachedStrings[100] ?? DecodeAndCache(100, 1679, 3);
        }

        static public string GetString101()
        {
            return CachedStrings[101] ?? DecodeAndCache(101, 1682, 1);
        }

        static public string GetString102()
        {
            return CachedStrings[102] ?? DecodeAndCache(102, 1683, 2);
        }

        static public string GetString103()
        {
            return CachedStrings[103] ?? DecodeAndCache(103, 1685, 1);
        }

        /// <summary>
        /// Covers bytes 1686 to 1724 with 39 bytes, and 1686 + 39 = 1725 is GetString105's offset.
        /// </summary>
        static public string GetString104()
        {
            return CachedStrings[104] ?? DecodeAndCache(104, 1686, 39);
        }

        static public string GetString105()
        {
            return CachedStrings[105] ?? DecodeAndCache(105, 1725, 4);
        }

        static public string GetString106()
        {
            return CachedStrings[106] ?? DecodeAndCache(106, 1729, 7);
        }

        static public string GetString107()
        {
            return CachedStrings[107] ?? DecodeAndCache(107, 1736, 17);
        }

        /// <summary>
        /// Covers bytes 1753 to 1854 with 102 bytes. The six one-byte slices of GetString109 to
        /// GetString114 follow at 1855 through 1860.
        /// </summary>
        static public string GetString108()
        {
            return CachedStrings[108] ?? DecodeAndCache(108, 1753, 102);
        }

        static public string GetString109()
        {
            return CachedStrings[109] ?? DecodeAndCache(109, 1855, 1);
        }

        static public string GetString110()
        {
            return CachedStrings[110] ?? DecodeAndCache(110, 1856, 1);
        }

        static public string GetString111()
        {
            return CachedStrings[111] ?? DecodeAndCache(111, 1857, 1);
        }

        static public string GetString112()
        {
            return CachedStrings[112] ?? DecodeAndCache(112, 1858, 1);
        }

        static public string GetString113()
        {
            return CachedStrings[113] ?? DecodeAndCache(113, 1859, 1);
        }

        static public string GetString114()
        {
            return CachedStrings[114] ?? DecodeAndCache(114, 1860, 1);
        }

        /// <summary>
        /// Follows the run of one-byte slices: after six single bytes starting at 1855, the next
        /// free offset is 1861, and this entry reads 4 bytes there.
        /// </summary>
        static public string GetString115()
        {
            return CachedStrings[115] ?? DecodeAndCache(115, 1861, 4);
        }

        static public string GetString116()
        {
            return CachedStrings[116] ?? DecodeAndCache(116, 1865, 2);
        }

        static public string GetString117()
        {
            return CachedStrings[117] ?? DecodeAndCache(117, 1867, 7);
        }

        static public string GetString118()
        {
            return CachedStrings[118] ?? DecodeAndCache(118, 1874, 4);
        }

        /// <summary>
        /// Covers bytes 1878 to 1906, and GetString120 starts at 1878 + 29 = 1907.
        /// </summary>
        static public string GetString119()
        {
            return CachedStrings[119] ?? DecodeAndCache(119, 1878, 29);
        }

        static public string GetString120()
        {
            return CachedStrings[120] ?? DecodeAndCache(120, 1907, 7);
        }

        static public string GetString121()
        {
            return CachedStrings[121] ?? DecodeAndCache(121, 1914, 4);
        }

        static public string GetString122()
        {
            return CachedStrings[122] ?? DecodeAndCache(122, 1918, 1);
        }

        static public string GetString123()
        {
            return CachedStrings[123] ?? DecodeAndCache(123, 1919, 7);
        }

        static public string GetString124()
        {
            return CachedStrings[124] ?? DecodeAndCache(124, 1926, 11);
        }

        static public string GetString125()
        {
            return CachedStrings[125] ?? DecodeAndCache(125, 1937, 18);
        }

        static public string GetString126()
        {
            return CachedStrings[126] ?? DecodeAndCache(126, 1955, 12);
        }

        static public string GetString127()
        {
            return CachedStrings[127] ?? DecodeAndCache(127, 1967, 14);
        }

        static public string GetString128()
        {
            return CachedStrings[128] ?? DecodeAndCache(128, 1981, 19);
        }

        static public string GetString129()
        {
            return CachedStrings[129] ?? DecodeAndCache(129, 2000, 18);
        }

        static public string GetString130()
        {
            return CachedStrings[130] ?? DecodeAndCache(130, 2018, 16);
        }

        /// <summary>
        /// GetString131 and GetString132 read 6 bytes each, at 2034 and at 2040. GetString133
        /// starts at 2046.
        /// </summary>
        static public string GetString131()
        {
            return CachedStrings[131] ?? DecodeAndCache(131, 2034, 6);
        }

        static public string GetString132()
        {
            return CachedStrings[132] ?? DecodeAndCache(132, 2040, 6);
        }

        static public string GetString133()
        {
            return CachedStrings[133] ?? DecodeAndCache(133, 2046, 11);
        }

        static public string GetString134()
        {
            return CachedStrings[134] ?? DecodeAndCache(134, 2057, 1);
        }

        static public string GetString135()
        {
            return CachedStrings[135] ?? DecodeAndCache(135, 2058, 6);
        }

        static public string GetString136()
        {
            return CachedStrings[136] ?? DecodeAndCache(136, 2064, 6);
        }

        /// <summary>
        /// GetString137 and GetString138 read one byte each, at 2070 and 2071. GetString139's 15
        /// bytes then start at 2072 and end at 2086.
        /// </summary>
        static public string GetString137()
        {
            return CachedStrings[137] ?? DecodeAndCache(137, 2070, 1);
        }

        static public string GetString138()
        {
            return CachedStrings[138] ?? DecodeAndCache(138, 2071, 1);
        }

        static public string GetString139()
        {
            return CachedStrings[139] ?? DecodeAndCache(139, 2072, 15);
        }

        static public string GetString140()
        {
            return CachedStrings[140] ?? DecodeAndCache(140, 2087, 9);
        }

        static public string GetString141()
        {
            return CachedStrings[141] ?? DecodeAndCache(141, 2096, 9);
        }

        static public string GetString142()
        {
            return CachedStrings[142] ?? DecodeAndCache(142, 2105, 10);
        }

        static public string GetString143()
        {
            return CachedStrings[143] ?? DecodeAndCache(143, 2115, 13);
        }

        static public string GetString144()
        {
            return CachedStrings[144] ?? DecodeAndCache(144, 2128, 12);
        }

        static public string GetString145()
        {
            return CachedStrings[145] ?? DecodeAndCache(145, 2140, 4);
        }

        static public string GetString146()
        {
            return CachedStrings[146] ?? DecodeAndCache(146, 2144, 7);
        }

        static public string GetString147()
        {
            return CachedStrings[147] ?? DecodeAndCache(147, 2151, 3);
        }

        static public string GetString148()
        {
            return CachedStrings[148] ?? DecodeAndCache(148, 2154, 8);
        }

        /// <summary>
        /// GetString149 to GetString154 each read 15 bytes from 2162, at offsets 2162, 2177, 2192,
        /// 2207, 2222 and 2237. Six times 15 is 90, so GetString155 starts at 2252.
        /// </summary>
        static public string GetString149()
        {
            return CachedStrings[149] ?? DecodeAndCache(149, 2162, 15);
        }

        static public string GetString150()
        {
            return CachedStrings[150] ?? DecodeAndCache(150, 2177, 15);
        }

        static public string GetString151()
        {
            return CachedStrings[151] ?? DecodeAndCache(151, 2192, 15);
        }

        static public string GetString152()
        {
            return CachedStrings[152] ?? DecodeAndCache(152, 2207, 15);
        }

        static public string GetString153()
        {
            return CachedStrings[153] ?? DecodeAndCache(153, 2222, 15);
        }

        static public string GetString154()
        {
            return CachedStrings[154] ?? DecodeAndCache(154, 2237, 15);
        }

        static public string GetString155()
        {
            return CachedStrings[155] ?? DecodeAndCache(155, 2252, 21);
        }

        static public string GetString156()
        {
            return CachedStrings[156] ?? DecodeAndCache(156, 2273, 5);
        }

        static public string GetString157()
        {
            return CachedStrings[157] ?? DecodeAndCache(157, 2278, 4);
        }

        static public string GetString158()
        {
            return CachedStrings[158] ?? DecodeAndCache(158, 2282, 10);
        }

        static public string GetString159()
        {
            return CachedStrings[159] ?? DecodeAndCache(159, 2292, 17);
        }

        static public string GetString160()
        {
            return CachedStrings[160] ?? DecodeAndCache(160, 2309, 22);
        }

        static public string GetString161()
        {
            return CachedStrings[161] ?? DecodeAndCache(161, 2331, 20);
        }

        static public string GetString162()
        {
            return CachedStrings[162] ?? DecodeAndCache(162, 2351, 9);
        }

        static public string GetString163()
        {
            return CachedStrings[163] ?? DecodeAndCache(163, 2360, 8);
        }

        /// <summary>
        /// Covers bytes 2368 to 2398. GetString166 and GetString171 each read 32 bytes, ending at
        /// 2440 and 2521.
        /// </summary>
        static public string GetString164()
        {
            return CachedStrings[164] ?? DecodeAndCache(164, 2368, 31);
        }

        static public string GetString165()
        {
            return CachedStrings[165] ?? DecodeAndCache(165, 2399, 10);
        }

        static public string GetString166()
        {
            return CachedStrings[166] ?? DecodeAndCache(166, 2409, 32);
        }

        static public string GetString167()
        {
            return CachedStrings[167] ?? DecodeAndCache(167, 2441, 13);
        }

        static public string GetString168()
        {
            return CachedStrings[168] ?? DecodeAndCache(168, 2454, 14);
        }

        static public string GetString169()
        {
            return CachedStrings[169] ?? DecodeAndCache(169, 2468, 16);
        }

        static public string GetString170()
        {
            return CachedStrings[170] ?? DecodeAndCache(170, 2484, 6);
        }

        static public string GetString171()
        {
            return CachedStrings[171] ?? DecodeAndCache(171, 2490, 32);
        }

        static public string GetString172()
        {
            return CachedStrings[172] ?? DecodeAndCache(172, 2522, 3);
        }

        static public string GetString173()
        {
            return CachedStrings[173] ?? DecodeAndCache(173, 2525, 17);
        }

        static public string GetString174()
        {
            return CachedStrings[174] ?? DecodeAndCache(174, 2542, 30);
        }

        static public string GetString175()
        {
            return CachedStrings[175] ?? DecodeAndCache(175, 2572, 23);
        }

        static public string GetString176()
        {
            return CachedStrings[176] ?? DecodeAndCache(176, 2595, 24);
        }

        static public string GetString177()
        {
            return CachedStrings[177] ?? DecodeAndCache(177, 2619, 26);
        }

        static public string GetString178()
        {
            return CachedStrings[178] ?? DecodeAndCache(178, 2645, 28);
        }

        static public string GetString179()
        {
            return CachedStrings[179] ?? DecodeAndCache(179, 2673, 8);
        }

        /// <summary>
        /// GetString180 reads 38 bytes from 2681 and GetString181 reads 36 bytes from 2719. They
        /// meet at 2719 because 2681 + 38 = 2719.
        /// </summary>
        static public string GetString180()
        {
            return CachedStrings[180] ?? DecodeAndCache(180, 2681, 38);
        }

        static public string GetString181()
        {
            return CachedStrings[181] ?? DecodeAndCache(181, 2719, 36);
        }

        static public string GetString182()
        {
            return CachedStrings[182] ?? DecodeAndCache(182, 2755, 26);
        }

        static public string GetString183()
        {
            return CachedStrings[183] ?? DecodeAndCache(183, 2781, 25);
        }

        static public string GetString184()
        {
            return CachedStrings[184] ?? DecodeAndCache(184, 2806, 33);
        }

        static public string GetString185()
        {
            return CachedStrings[185] ?? DecodeAndCache(185, 2839, 36);
        }

        static public string GetString186()
        {
            return CachedStrings[186] ?? DecodeAndCache(186, 2875, 27);
        }

        static public string GetString187()
        {
            return CachedStrings[187] ?? DecodeAndCache(187, 2902, 15);
        }

        /// <summary>
        /// GetString185 and GetString188 both read 36 bytes, from 2839 and from 2917. Equal counts
        /// recur often in the table but never mean shared bytes.
        /// </summary>
        static public string GetString188()
        {
            return CachedStrings[188] ?? DecodeAndCache(188, 2917, 36);
        }

        static public string GetString189()
        {
            return CachedStrings[189] ?? DecodeAndCache(189, 2953, 21);
        }

        static public string GetString190()
        {
            return CachedStrings[190] ?? DecodeAndCache(190, 2974, 17);
        }

        static public string GetString191()
        {
            return CachedStrings[191] ?? DecodeAndCache(191, 2991, 4);
        }

        /// <summary>
        /// Covers bytes 2995 to 3096 with 102 bytes, and GetString193 starts at 3097.
        /// </summary>
        static public string GetString192()
        {
            return CachedStrings[192] ?? DecodeAndCache(192, 2995, 102);
        }

        static public string GetString193()
        {
            return CachedStrings[193] ?? DecodeAndCache(193, 3097, 6);
        }

        static public string GetString194()
        {
            return CachedStrings[194] ?? DecodeAndCache(194, 3103, 20);
        }

        static public string GetString195()
        {
            return CachedStrings[195] ?? DecodeAndCache(195, 3123, 4);
        }

        static public string GetString196()
        {
            return CachedStrings[196] ?? DecodeAndCache(196, 3127, 5);
        }

        /// <summary>
        /// GetString197 to GetString199 read one byte each, at 3132, 3133 and 3134. GetString200
        /// then starts at 3135.
        /// </summary>
        static public string GetString197()
        {
            return CachedStrings[197] ?? DecodeAndCache(197, 3132, 1);
        }

        static public string GetString198()
        {
            return CachedStrings[198] ?? DecodeAndCache(198, 3133, 1);
        }

        static public string GetString199()
        {
            return CachedStrings[199] ?? DecodeAndCache(199, 3134, 1);
        }

        static public string GetString200()
        {
            return CachedStrings[200] ?? DecodeAndCache(200, 3135, 3);
        }

        static public string GetString201()
        {
            return CachedStrings[201] ?? DecodeAndCache(201, 3138, 9);
        }

        static public string GetString202()
        {
            return CachedStrings[202] ?? DecodeAndCache(202, 3147, 12);
        }

        static public string GetString203()
        {
            return CachedStrings[203] ?? DecodeAndCache(203, 3159, 11);
        }

        static public string GetString204()
        {
            return CachedStrings[204] ?? DecodeAndCache(204, 3170, 13);
        }

        static public string GetString205()
        {
            return CachedStrings[205] ?? DecodeAndCache(205, 3183, 36);
        }

        static public string GetString206()
        {
            return CachedStrings[206] ?? DecodeAndCache(206, 3219, 12);
        }

        static public string GetString207()
        {
            return CachedStrings[207] ?? DecodeAndCache(207, 3231, 10);
        }

        /// <summary>
        /// Covers bytes 3241 to 3344 with 104 bytes, and 3241 + 104 = 3345 is GetString209's
        /// offset.
        /// </summary>
        static public string GetString208()
        {
            return CachedStrings[208] ?? DecodeAndCache(208, 3241, 104);
        }

        static public string GetString209()
        {
            return CachedStrings[209] ?? DecodeAndCache(209, 3345, 26);
        }

        static public string GetString210()
        {
            return CachedStrings[210] ?? DecodeAndCache(210, 3371, 7);
        }

        static public string GetString211()
        {
            return CachedStrings[211] ?? DecodeAndCache(211, 3378, 2);
        }

        static public string GetString212()
        {
            return CachedStrings[212] ?? DecodeAndCache(212, 3380, 9);
        }

        static public string GetString213()
        {
            return CachedStrings[213] ?? DecodeAndCache(213, 3389, 4);
        }

        static public string GetString214()
        {
            return CachedStrings[214] ?? DecodeAndCache(214, 3393, 5);
        }

        static public string GetString215()
        {
            return CachedStrings[215] ?? DecodeAndCache(215, 3398, 19);
        }

        static public string GetString216()
        {
            return CachedStrings[216] ?? DecodeAndCache(216, 3417, 8);
        }

        static public string GetString217()
        {
            return CachedStrings[217] ?? DecodeAndCache(217, 3425, 22);
        }

        /// <summary>
        /// Covers bytes 3447 to 3505 with 59 bytes. GetString219 starts at 3506.
        /// </summary>
        static public string GetString218()
        {
            return CachedStrings[218] ?? DecodeAndCache(218, 3447, 59);
        }

        static public string GetString219()
        {
            return CachedStrings[219] ?? DecodeAndCache(219, 3506, 18);
        }

        static public string GetString220()
        {
            return CachedStrings[220] ?? DecodeAndCache(220, 3524, 45);
        }

        static public string GetString221()
        {
            return CachedStrings[221] ?? DecodeAndCache(221, 3569, 16);
        }

        /// <summary>
        /// Covers bytes 3585 to 3678 with 94 bytes, and GetString223 continues at 3679.
        /// </summary>
        static public string GetString222()
        {
            return CachedStrings[222] ?? DecodeAndCache(222, 3585, 94);
        }

        static public string GetString223()
        {
            return CachedStrings[223] ?? DecodeAndCache(223, 3679, 20);
        }

        static public string GetString224()
        {
            return CachedStrings[224] ?? DecodeAndCache(224, 3699, 51);
        }

        static public string GetString225()
        {
            return CachedStrings[225] ?? DecodeAndCache(225, 3750, 34);
        }

        static public string GetString226()
        {
            return CachedStrings[226] ?? DecodeAndCache(226, 3784, 21);
        }

        static public string GetString227()
        {
            return CachedStrings[227] ?? DecodeAndCache(227, 3805, 19);
        }

        static public string GetString228()
        {
            return CachedStrings[228] ?? DecodeAndCache(228, 3824, 65);
        }

        static public string GetString229()
        {
            return CachedStrings[229] ?? DecodeAndCache(229, 3889, 34);
        }

        static public string GetString230()
        {
            return CachedStrings[230] ?? DecodeAndCache(230, 3923, 32);
        }

        static public string GetString231()
        {
            return CachedStrings[231] ?? DecodeAndCache(231, 3955, 24);
        }

        /// <summary>
        /// Covers bytes 3979 to 4047 with 69 bytes. GetString233 starts at 4048.
        /// </summary>
        static public string GetString232()
        {
            return CachedStrings[232] ?? DecodeAndCache(232, 3979, 69);
        }

        static public string GetString233()
        {
            return CachedStrings[233] ?? DecodeAndCache(233, 4048, 24);
        }

        static public string GetString234()
        {
            return CachedStrings[234] ?? DecodeAndCache(234, 4072, 7);
        }

        static public string GetString235()
        {
            return CachedStrings[235] ?? DecodeAndCache(235, 4079, 45);
        }

        static public string GetString236()
        {
            return CachedStrings[236] ?? DecodeAndCache(236, 4124, 34);
        }

        static public string GetString237()
        {
            return CachedStrings[237] ?? DecodeAndCache(237, 4158, 9);
        }

        static public string GetString238()
        {
            return CachedStrings[238] ?? DecodeAndCache(238, 4167, 45);
        }

        static public string GetString239()
        {
            return CachedStrings[239] ?? DecodeAndCache(239, 4212, 36);
        }

        static public string GetString240()
        {
            return CachedStrings[240] ?? DecodeAndCache(240, 4248, 21);
        }

        static public string GetString241()
        {
            return CachedStrings[241] ?? DecodeAndCache(241, 4269, 11);
        }

        /// <summary>
        /// GetString242 reads 61 bytes from 4280 to 4340, and GetString244 reads 62 bytes from 4353
        /// to 4414. The 12 bytes of GetString243 fill the gap in between.
        /// </summary>
        static public string GetString242()
        {
            return CachedStrings[242] ?? DecodeAndCache(242, 4280, 61);
        }

        static public string GetString243()
        {
            return CachedStrings[243] ?? DecodeAndCache(243, 4341, 12);
        }

        static public string GetString244()
        {
            return CachedStrings[244] ?? DecodeAndCache(244, 4353, 62);
        }

        static public string GetString245()
        {
            return CachedStrings[245] ?? DecodeAndCache(245, 4415, 13);
        }

        static public string GetString246()
        {
            return CachedStrings[246] ?? DecodeAndCache(246, 4428, 72);
        }

        static public string GetString247()
        {
            return CachedStrings[247] ?? DecodeAndCache(247, 4500, 74);
        }

        /// <summary>
        /// GetString248 to GetString250 read 2, 4 and 3 bytes from 4574, at offsets 4574, 4576 and
        /// 4580. GetString251 starts at 4583.
        /// </summary>
        static public string GetString248()
        {
            return CachedStrings[248] ?? DecodeAndCache(248, 4574, 2);
        }

        static public string GetString249()
        {
            return CachedStrings[249] ?? DecodeAndCache(249, 4576, 4);
        }

        static public string GetString250()
        {
            return CachedStrings[250] ?? DecodeAndCache(250, 4580, 3);
        }

        static public string GetString251()
        {
            return CachedStrings[251] ?? DecodeAndCache(251, 4583, 74);
        }

        static public string GetString252()
        {
            return CachedStrings[252] ?? DecodeAndCache(252, 4657, 79);
        }

        static public string GetString253()
        {
            return CachedStrings[253] ?? DecodeAndCache(253, 4736, 18);
        }

        static public string GetString254()
        {
            return CachedStrings[254] ?? DecodeAndCache(254, 4754, 72);
        }

        static public string GetString255()
        {
            return CachedStrings[255] ?? DecodeAndCache(255, 4826, 73);
        }

        static public string GetString256()
        {
            return CachedStrings[256] ?? DecodeAndCache(256, 4899, 71);
        }

        static public string GetString257()
        {
            return CachedStrings[257] ?? DecodeAndCache(257, 4970, 66);
        }

        static public string GetString258()
        {
            return CachedStrings[258] ?? DecodeAndCache(258, 5036, 14);
        }

        static public string GetString259()
        {
            return CachedStrings[259] ?? DecodeAndCache(259, 5050, 72);
        }

        static public string GetString260()
        {
            return CachedStrings[260] ?? DecodeAndCache(260, 5122, 31);
        }

        static public string GetString261()
        {
            return CachedStrings[261] ?? DecodeAndCache(261, 5153, 72);
        }

        /// <summary>
        /// GetString262 and GetString263 read 84 bytes each, covering 5225 to 5308 and 5309 to
        /// 5392. GetString264 continues at 5393.
        /// </summary>
        static public string GetString262()
        {
            return CachedStrings[262] ?? DecodeAndCache(262, 5225, 84);
        }

        static public string GetString263()
        {
            return CachedStrings[263] ?? DecodeAndCache(263, 5309, 84);
        }

        static public string GetString264()
        {
            return CachedStrings[264] ?? DecodeAndCache(264, 5393, 71);
        }

        static public string GetString265()
        {
            return CachedStrings[265] ?? DecodeAndCache(265, 5464, 83);
        }

        /// <summary>
        /// Covers bytes 5547 to 5642 with 96 bytes, and GetString267 starts at 5643.
        /// </summary>
        static public string GetString266()
        {
            return CachedStrings[266] ?? DecodeAndCache(266, 5547, 96);
        }

        static public string GetString267()
        {
            return CachedStrings[267] ?? DecodeAndCache(267, 5643, 31);
        }

        static public string GetString268()
        {
            return CachedStrings[268] ?? DecodeAndCache(268, 5674, 77);
        }

        static public string GetString269()
        {
            return CachedStrings[269] ?? DecodeAndCache(269, 5751, 77);
        }

        /// <summary>
        /// GetString270 and GetString271 read 62 bytes each, at 5828 and at 5890. GetString272
        /// starts at 5952.
        /// </summary>
        static public string GetString270()
        {
            return CachedStrings[270] ?? DecodeAndCache(270, 5828, 62);
        }

        static public string GetString271()
        {
            return CachedStrings[271] ?? DecodeAndCache(271, 5890, 62);
        }

        static public string GetString272()
        {
            return CachedStrings[272] ?? DecodeAndCache(272, 5952, 59);
        }

        static public string GetString273()
        {
            return CachedStrings[273] ?? DecodeAndCache(273, 6011, 74);
        }

        static public string GetString274()
        {
            return CachedStrings[274] ?? DecodeAndCache(274, 6085, 19);
        }

        static public string GetString275()
        {
            return CachedStrings[275] ?? DecodeAndCache(275, 6104, 13);
        }

        static public string GetString276()
        {
            return CachedStrings[276] ?? DecodeAndCache(276, 6117, 18);
        }

        static public string GetString277()
        {
            return CachedStrings[277] ?? DecodeAndCache(277, 6135, 12);
        }

        static public string GetString278()
        {
            return CachedStrings[278] ?? DecodeAndCache(278, 6147, 74);
        }

        static public string GetString279()
        {
            return CachedStrings[279] ?? DecodeAndCache(279, 6221, 73);
        }

        static public string GetString280()
        {
            return CachedStrings[280] ?? DecodeAndCache(280, 6294, 21);
        }

        static public string GetString281()
        {
            return CachedStrings[281] ?? DecodeAndCache(281, 6315, 7);
        }

        static public string GetString282()
        {
            return CachedStrings[282] ?? DecodeAndCache(282, 6322, 16);
        }

        static public string GetString283()
        {
            return CachedStrings[283] ?? DecodeAndCache(283, 6338, 8);
        }

        static public string GetString284()
        {
            return CachedStrings[284] ?? DecodeAndCache(284, 6346, 7);
        }

        static public string GetString285()
        {
            return CachedStrings[285] ?? DecodeAndCache(285, 6353, 10);
        }

        /// <summary>
        /// GetString286 reads one byte at 6363, and GetString288 reads one byte at 6368. The 4
        /// bytes of GetString287 (6364 to 6367) lie between them.
        /// </summary>
        static public string GetString286()
        {
            return CachedStrings[286] ?? DecodeAndCache(286, 6363, 1);
        }

        static public string GetString287()
        {
            return CachedStrings[287] ?? DecodeAndCache(287, 6364, 4);
        }

        static public string GetString288()
        {
            return CachedStrings[288] ?? DecodeAndCache(288, 6368, 1);
        }

        static public string GetString289()
        {
            return CachedStrings[289] ?? DecodeAndCache(289, 6369, 8);
        }

        static public string GetString290()
        {
            return CachedStrings[290] ?? DecodeAndCache(290, 6377, 4);
        }

        static public string GetString291()
        {
            return CachedStrings[291] ?? DecodeAndCache(291, 6381, 4);
        }

        static public string GetString292()
        {
            return CachedStrings[292] ?? DecodeAndCache(292, 6385, 13);
        }

        static public string GetString293()
        {
            return CachedStrings[293] ?? DecodeAndCache(293, 6398, 1);
        }

        static public string GetString294()
        {
            return CachedStrings[294] ?? DecodeAndCache(294, 6399, 4);
        }

        static public string GetString295()
        {
            return CachedStrings[295] ?? DecodeAndCache(295, 6403, 5);
        }

        static public string GetString296()
        {
            return CachedStrings[296] ?? DecodeAndCache(296, 6408, 3);
        }

        static public string GetString297()
        {
            return CachedStrings[297] ?? DecodeAndCache(297, 6411, 10);
        }

        static public string GetString298()
        {
            return CachedStrings[298] ?? DecodeAndCache(298, 6421, 8);
        }

        static public string GetString299()
        {
            return CachedStrings[299] ?? DecodeAndCache(299, 6429, 19);
        }

        static public string GetString300()
        {
            return CachedStrings[300] ?? DecodeAndCache(300, 6448, 17);
        }

        static public string GetString301()
        {
            return CachedStrings[301] ?? DecodeAndCache(301, 6465, 16);
        }

        static public string GetString302()
        {
            return CachedStrings[302] ?? DecodeAndCache(302, 6481, 15);
        }

        static public string GetString303()
        {
            return CachedStrings[303] ?? DecodeAndCache(303, 6496, 1);
        }

        static public string GetString304()
        {
            return CachedStrings[304] ?? DecodeAndCache(304, 6497, 15);
        }

        /// <summary>
        /// Covers the two bytes at 6512 and 6513, and GetString306 starts at 6514.
        /// </summary>
        static public string GetString305()
        {
            return CachedStrings[305] ?? DecodeAndCache(305, 6512, 2);
        }

        static public string GetString306()
        {
            return CachedStrings[306] ?? DecodeAndCache(306, 6514, 8);
        }

        static public string GetString307()
        {
            return CachedStrings[307] ?? DecodeAndCache(307, 6522, 26);
        }

        static public string GetString308()
        {
            return CachedStrings[308] ?? DecodeAndCache(308, 6548, 15);
        }

        static public string GetString309()
        {
            return CachedStrings[309] ?? DecodeAndCache(309, 6563, 11);
        }

        /// <summary>
        /// Covers bytes 6574 to 6624 with 51 bytes, and 6574 + 51 = 6625 is GetString311's offset.
        /// </summary>
        static public string GetString310()
        {
            return CachedStrings[310] ?? DecodeAndCache(310, 6574, 51);
        }

        static public string GetString311()
        {
            return CachedStrings[311] ?? DecodeAndCache(311, 6625, 3);
        }

        static public string GetString312()
        {
            return CachedStrings[312] ?? DecodeAndCache(312, 6628, 11);
        }

        static public string GetString313()
        {
            return CachedStrings[313] ?? DecodeAndCache(313, 6639, 8);
        }

        /// <summary>
        /// Covers bytes 6647 to 6758 with 112 bytes, the second-largest count after GetString3's
        /// 141. GetString315 starts at 6759.
        /// </summary>
        static public string GetString314()
        {
            return CachedStrings[314] ?? DecodeAndCache(314, 6647, 112);
        }

        static public string GetString315()
        {
            return CachedStrings[315] ?? DecodeAndCache(315, 6759, 10);
        }

        static public string GetString316()
        {
            return CachedStrings[316] ?? DecodeAndCache(316, 6769, 6);
        }

        static public string GetString317()
        {
            return CachedStrings[317] ?? DecodeAndCache(317, 6775, 5);
        }

        static public string GetString318()
        {
            return CachedStrings[318] ?? DecodeAndCache(318, 6780, 21);
        }

        static public string GetString319()
        {
            return CachedStrings[319] ?? DecodeAndCache(319, 6801, 9);
        }

        static public string GetString320()
        {
            return CachedStrings[320] ?? DecodeAndCache(320, 6810, 21);
        }

        static public string GetString321()
        {
            return CachedStrings[321] ?? DecodeAndCache(321, 6831, 9);
        }

        static public string GetString322()
        {
            return CachedStrings[322] ?? DecodeAndCache(322, 6840, 7);
        }

        static public string GetString323()
        {
            return CachedStrings[323] ?? DecodeAndCache(323, 6847, 12);
        }

        static public string GetString324()
        {
            return CachedStrings[324] ?? DecodeAndCache(324, 6859, 24);
        }

        static public string GetString325()
        {
            return CachedStrings[325] ?? DecodeAndCache(325, 6883, 5);
        }

        static public string GetString326()
        {
            return CachedStrings[326] ?? DecodeAndCache(326, 6888, 17);
        }

        static public string GetString327()
        {
            return CachedStrings[327] ?? DecodeAndCache(327, 6905, 18);
        }

        static public string GetString328()
        {
            return CachedStrings[328] ?? DecodeAndCache(328, 6923, 15);
        }

        static public string GetString329()
        {
            return CachedStrings[329] ?? DecodeAndCache(329, 6938, 21);
        }

        static public string GetString330()
        {
            return CachedStrings[330] ?? DecodeAndCache(330, 6959, 18);
        }

        static public string GetString331()
        {
            return CachedStrings[331] ?? DecodeAndCache(331, 6977, 15);
        }

        static public string GetString332()
        {
            return CachedStrings[332] ?? DecodeAndCache(332, 6992, 13);
        }

        static public string GetString333()
        {
            return CachedStrings[333] ?? DecodeAndCache(333, 7005, 11);
        }

        static public string GetString334()
        {
            return CachedStrings[334] ?? DecodeAndCache(334, 7016, 21);
        }

        static public string GetString335()
        {
            return CachedStrings[335] ?? DecodeAndCache(335, 7037, 19);
        }

        static public string GetString336()
        {
            return CachedStrings[336] ?? DecodeAndCache(336, 7056, 16);
        }

        static public string GetString337()
        {
            return CachedStrings[337] ?? DecodeAndCache(337, 7072, 22);
        }

        /// <summary>
        /// GetString338, GetString340, GetString342 and GetString351 each read 36 bytes, from 7094,
        /// 7143, 7188 and 7351. The shorter entries between them keep the chain contiguous.
        /// </summary>
        static public string GetString338()
        {
            return CachedStrings[338] ?? DecodeAndCache(338, 7094, 36);
        }

        static public string GetString339()
        {
            return CachedStrings[339] ?? DecodeAndCache(339, 7130, 13);
        }

        static public string GetString340()
        {
            return CachedStrings[340] ?? DecodeAndCache(340, 7143, 36);
        }

        static public string GetString341()
        {
            return CachedStrings[341] ?? DecodeAndCache(341, 7179, 9);
        }

        static public string GetString342()
        {
            return CachedStrings[342] ?? DecodeAndCache(342, 7188, 36);
        }

        static public string GetString343()
        {
            return CachedStrings[343] ?? DecodeAndCache(343, 7224, 11);
        }

        static public string GetString344()
        {
            return CachedStrings[344] ?? DecodeAndCache(344, 7235, 13);
        }

        static public string GetString345()
        {
            return CachedStrings[345] ?? DecodeAndCache(345, 7248, 32);
        }

        static public string GetString346()
        {
            return CachedStrings[346] ?? DecodeAndCache(346, 7280, 15);
        }

        static public string GetString347()
        {
            return CachedStrings[347] ?? DecodeAndCache(347, 7295, 4);
        }

        static public string GetString348()
        {
            return CachedStrings[348] ?? DecodeAndCache(348, 7299, 15);
        }

        static public string GetString349()
        {
            return CachedStrings[349] ?? DecodeAndCache(349, 7314, 11);
        }

        static public string GetString350()
        {
            return CachedStrings[350] ?? DecodeAndCache(350, 7325, 26);
        }

        static public string GetString351()
        {
            return CachedStrings[351] ?? DecodeAndCache(351, 7351, 36);
        }

        /// <summary>
        /// GetString352 and GetString353 read 7 bytes each, at 7387 and at 7394, ending at 7400.
        /// </summary>
        static public string GetString352()
        {
            return CachedStrings[352] ?? DecodeAndCache(352, 7387, 7);
        }

        static public string GetString353()
        {
            return CachedStrings[353] ?? DecodeAndCache(353, 7394, 7);
        }

        /// <summary>
        /// The highest index and the last slice, bytes 7401 to 7420, which fix the minimum sizes at
        /// 355 slots and 7421 bytes. Any entry added after it would take index 355 and offset 7421,
        /// and both arrays would have to be large enough to hold it.
        /// </summary>
        static public string GetString354()
        {
            return CachedStrings[354] ?? DecodeAndCache(354, 7401, 20);
        }
    }
}
