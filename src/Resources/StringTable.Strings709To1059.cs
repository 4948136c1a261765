#pragma warning disable 1591

namespace Resources
{
	internal partial class StringTable {
		/// <summary>
		/// The class is internal, so these public static methods can only be called from the same
		/// assembly. Each takes no arguments and carries its text number three times: in its name,
		/// in the CachedStrings index and as the first argument to DecodeAndCache. All three must
		/// stay equal when an entry is edited.
		/// </summary>
		public static string GetString709 ()
		{
			// The ?? operator evaluates DecodeAndCache only when CachedStrings[709] is null, so
			// once the slot holds a value, the offset and length here are not used. Worked
			// example: the span starts at 14391 and covers 41 positions, ending at 14431, which is
			// why 710 starts at 14432.
			return CachedStrings [709] ?? DecodeAndCache (709, (14391), 41);
		}
		public static string GetString710 ()
		{
			// Offset 14432 is 14391 plus 41 from the entry above. Every start offset here is built
			// the same way, as the previous start plus the previous length, so no two spans
			// overlap and none leaves a gap.
			return CachedStrings [710] ?? DecodeAndCache (710, (14432), 29);
		}
		public static string GetString711 ()
		{
			// From 710 to 891, entries come in even-odd pairs whose second length is exactly 23
			// more than the first. Here 710 has 29 and 711 has 52, so 711 starts at 14461 and ends
			// just before 14513.
			return CachedStrings [711] ?? DecodeAndCache (711, (14461), 52);
		}
		public static string GetString712 ()
		{
			// Offsets are fixed numbers, not computed from neighbours at run time. Changing one
			// length without moving every later offset by the same amount makes two spans overlap
			// or opens a gap. Here 14513 plus 30 gives 14543 for 713.
			return CachedStrings [712] ?? DecodeAndCache (712, (14513), 30);
		}
		public static string GetString713 ()
		{
			return CachedStrings [713] ?? DecodeAndCache (713, (14543), 53);
		}
		public static string GetString714 ()
		{
			// A call touches only its own slot and passes only its own numbers, so the methods
			// have no required call order. Asking for 714 before 709 works the same, and 14596
			// plus 21 puts 715 at 14617.
			return CachedStrings [714] ?? DecodeAndCache (714, (14596), 21);
		}
		public static string GetString715 ()
		{
			return CachedStrings [715] ?? DecodeAndCache (715, (14617), 44);
		}
		public static string GetString716 ()
		{
			return CachedStrings [716] ?? DecodeAndCache (716, (14661), 37);
		}
		public static string GetString717 ()
		{
			// The length 60 is 37 plus 23, keeping the pair rule with 716. The span runs from
			// 14698 to 14757, so 718 begins at 14758.
			return CachedStrings [717] ?? DecodeAndCache (717, (14698), 60);
		}
		public static string GetString718 ()
		{
			return CachedStrings [718] ?? DecodeAndCache (718, (14758), 32);
		}
		public static string GetString719 ()
		{
			return CachedStrings [719] ?? DecodeAndCache (719, (14790), 55);
		}
		public static string GetString720 ()
		{
			return CachedStrings [720] ?? DecodeAndCache (720, (14845), 35);
		}
		public static string GetString721 ()
		{
			return CachedStrings [721] ?? DecodeAndCache (721, (14880), 58);
		}
		public static string GetString722 ()
		{
			// A short pair: 722 spans 14 positions from 14938, so 723 starts at 14952 and, under
			// the pair rule, is 37 long.
			return CachedStrings [722] ?? DecodeAndCache (722, (14938), 14);
		}
		public static string GetString723 ()
		{
			return CachedStrings [723] ?? DecodeAndCache (723, (14952), 37);
		}
		public static string GetString724 ()
		{
			return CachedStrings [724] ?? DecodeAndCache (724, (14989), 18);
		}
		public static string GetString725 ()
		{
			return CachedStrings [725] ?? DecodeAndCache (725, (15007), 41);
		}
		public static string GetString726 ()
		{
			return CachedStrings [726] ?? DecodeAndCache (726, (15048), 28);
		}
		public static string GetString727 ()
		{
			return CachedStrings [727] ?? DecodeAndCache (727, (15076), 51);
		}
		public static string GetString728 ()
		{
			return CachedStrings [728] ?? DecodeAndCache (728, (15127), 24);
		}
		public static string GetString729 ()
		{
			return CachedStrings [729] ?? DecodeAndCache (729, (15151), 47);
		}
		public static string GetString730 ()
		{
			return CachedStrings [730] ?? DecodeAndCache (730, (15198), 34);
		}
		public static string GetString731 ()
		{
			return CachedStrings [731] ?? DecodeAndCache (731, (15232), 57);
		}
		public static string GetString732 ()
		{
			return CachedStrings [732] ?? DecodeAndCache (732, (15289), 26);
		}
		public static string GetString733 ()
		{
			return CachedStrings [733] ?? DecodeAndCache (733, (15315), 49);
		}
		public static string GetString734 ()
		{
			return CachedStrings [734] ?? DecodeAndCache (734, (15364), 29);
		}
		public static string GetString735 ()
		{
			return CachedStrings [735] ?? DecodeAndCache (735, (15393), 52);
		}
		public static string GetString736 ()
		{
			return CachedStrings [736] ?? DecodeAndCache (736, (15445), 42);
		}
		public static string GetString737 ()
		{
			// The longest entry from 709 to 760 is 65 positions from 15487, which is 42 plus 23
			// from its partner 736. The next start, 15552, is 15487 plus 65.
			return CachedStrings [737] ?? DecodeAndCache (737, (15487), 65);
		}
		public static string GetString738 ()
		{
			return CachedStrings [738] ?? DecodeAndCache (738, (15552), 24);
		}
		public static string GetString739 ()
		{
			return CachedStrings [739] ?? DecodeAndCache (739, (15576), 47);
		}
		public static string GetString740 ()
		{
			return CachedStrings [740] ?? DecodeAndCache (740, (15623), 30);
		}
		public static string GetString741 ()
		{
			return CachedStrings [741] ?? DecodeAndCache (741, (15653), 53);
		}
		public static string GetString742 ()
		{
			return CachedStrings [742] ?? DecodeAndCache (742, (15706), 26);
		}
		public static string GetString743 ()
		{
			return CachedStrings [743] ?? DecodeAndCache (743, (15732), 49);
		}
		public static string GetString744 ()
		{
			return CachedStrings [744] ?? DecodeAndCache (744, (15781), 25);
		}
		public static string GetString745 ()
		{
			return CachedStrings [745] ?? DecodeAndCache (745, (15806), 48);
		}
		public static string GetString746 ()
		{
			return CachedStrings [746] ?? DecodeAndCache (746, (15854), 22);
		}
		public static string GetString747 ()
		{
			return CachedStrings [747] ?? DecodeAndCache (747, (15876), 45);
		}
		public static string GetString748 ()
		{
			return CachedStrings [748] ?? DecodeAndCache (748, (15921), 30);
		}
		public static string GetString749 ()
		{
			return CachedStrings [749] ?? DecodeAndCache (749, (15951), 53);
		}
		public static string GetString750 ()
		{
			// If DecodeAndCache returns null, this method returns null and the slot is still null.
			// The next call then reaches DecodeAndCache again with 16004 and 20, because ?? only
			// stops on a non-null left side.
			return CachedStrings [750] ?? DecodeAndCache (750, (16004), 20);
		}
		public static string GetString751 ()
		{
			return CachedStrings [751] ?? DecodeAndCache (751, (16024), 43);
		}
		public static string GetString752 ()
		{
			return CachedStrings [752] ?? DecodeAndCache (752, (16067), 31);
		}
		public static string GetString753 ()
		{
			return CachedStrings [753] ?? DecodeAndCache (753, (16098), 54);
		}
		public static string GetString754 ()
		{
			return CachedStrings [754] ?? DecodeAndCache (754, (16152), 21);
		}
		public static string GetString755 ()
		{
			return CachedStrings [755] ?? DecodeAndCache (755, (16173), 44);
		}
		public static string GetString756 ()
		{
			return CachedStrings [756] ?? DecodeAndCache (756, (16217), 29);
		}
		public static string GetString757 ()
		{
			return CachedStrings [757] ?? DecodeAndCache (757, (16246), 52);
		}
		public static string GetString758 ()
		{
			// With 9 positions from 16298, 758 is the shortest entry before 776. Its partner 759
			// adds the usual 23 to reach 32 and starts at 16307.
			return CachedStrings [758] ?? DecodeAndCache (758, (16298), 9);
		}
		public static string GetString759 ()
		{
			return CachedStrings [759] ?? DecodeAndCache (759, (16307), 32);
		}
		public static string GetString760 ()
		{
			return CachedStrings [760] ?? DecodeAndCache (760, (16339), 20);
		}
		public static string GetString761 ()
		{
			return CachedStrings [761] ?? DecodeAndCache (761, (16359), 43);
		}
		public static string GetString762 ()
		{
			return CachedStrings [762] ?? DecodeAndCache (762, (16402), 30);
		}
		public static string GetString763 ()
		{
			return CachedStrings [763] ?? DecodeAndCache (763, (16432), 53);
		}
		public static string GetString764 ()
		{
			return CachedStrings [764] ?? DecodeAndCache (764, (16485), 31);
		}
		public static string GetString765 ()
		{
			return CachedStrings [765] ?? DecodeAndCache (765, (16516), 54);
		}
		public static string GetString766 ()
		{
			return CachedStrings [766] ?? DecodeAndCache (766, (16570), 28);
		}
		public static string GetString767 ()
		{
			return CachedStrings [767] ?? DecodeAndCache (767, (16598), 51);
		}
		public static string GetString768 ()
		{
			return CachedStrings [768] ?? DecodeAndCache (768, (16649), 25);
		}
		public static string GetString769 ()
		{
			return CachedStrings [769] ?? DecodeAndCache (769, (16674), 48);
		}
		public static string GetString770 ()
		{
			return CachedStrings [770] ?? DecodeAndCache (770, (16722), 27);
		}
		public static string GetString771 ()
		{
			// 771 covers 50 positions from 16749, which is 27 plus 23 from 770. The next start,
			// 16799, belongs to 772, which is only 15 long.
			return CachedStrings [771] ?? DecodeAndCache (771, (16749), 50);
		}
		public static string GetString772 ()
		{
			return CachedStrings [772] ?? DecodeAndCache (772, (16799), 15);
		}
		public static string GetString773 ()
		{
			return CachedStrings [773] ?? DecodeAndCache (773, (16814), 38);
		}
		public static string GetString774 ()
		{
			return CachedStrings [774] ?? DecodeAndCache (774, (16852), 31);
		}
		public static string GetString775 ()
		{
			return CachedStrings [775] ?? DecodeAndCache (775, (16883), 54);
		}
		public static string GetString776 ()
		{
			// 776 spans 11 positions from 16937, so 777 starts at 16948 and takes 11 plus 23, or
			// 34 positions.
			return CachedStrings [776] ?? DecodeAndCache (776, (16937), 11);
		}
		public static string GetString777 ()
		{
			return CachedStrings [777] ?? DecodeAndCache (777, (16948), 34);
		}
		public static string GetString778 ()
		{
			return CachedStrings [778] ?? DecodeAndCache (778, (16982), 23);
		}
		public static string GetString779 ()
		{
			return CachedStrings [779] ?? DecodeAndCache (779, (17005), 46);
		}
		public static string GetString780 ()
		{
			return CachedStrings [780] ?? DecodeAndCache (780, (17051), 20);
		}
		public static string GetString781 ()
		{
			return CachedStrings [781] ?? DecodeAndCache (781, (17071), 43);
		}
		public static string GetString782 ()
		{
			return CachedStrings [782] ?? DecodeAndCache (782, (17114), 21);
		}
		public static string GetString783 ()
		{
			return CachedStrings [783] ?? DecodeAndCache (783, (17135), 44);
		}
		public static string GetString784 ()
		{
			return CachedStrings [784] ?? DecodeAndCache (784, (17179), 15);
		}
		public static string GetString785 ()
		{
			return CachedStrings [785] ?? DecodeAndCache (785, (17194), 38);
		}
		public static string GetString786 ()
		{
			return CachedStrings [786] ?? DecodeAndCache (786, (17232), 25);
		}
		public static string GetString787 ()
		{
			return CachedStrings [787] ?? DecodeAndCache (787, (17257), 48);
		}
		public static string GetString788 ()
		{
			return CachedStrings [788] ?? DecodeAndCache (788, (17305), 29);
		}
		public static string GetString789 ()
		{
			return CachedStrings [789] ?? DecodeAndCache (789, (17334), 52);
		}
		public static string GetString790 ()
		{
			// In this stretch the lengths swing between short even entries and longer odd ones.
			// 790 covers 15 positions from 17386, and 791 covers 38 from 17401.
			return CachedStrings [790] ?? DecodeAndCache (790, (17386), 15);
		}
		public static string GetString791 ()
		{
			return CachedStrings [791] ?? DecodeAndCache (791, (17401), 38);
		}
		public static string GetString792 ()
		{
			return CachedStrings [792] ?? DecodeAndCache (792, (17439), 21);
		}
		public static string GetString793 ()
		{
			return CachedStrings [793] ?? DecodeAndCache (793, (17460), 44);
		}
		public static string GetString794 ()
		{
			return CachedStrings [794] ?? DecodeAndCache (794, (17504), 19);
		}
		public static string GetString795 ()
		{
			return CachedStrings [795] ?? DecodeAndCache (795, (17523), 42);
		}
		public static string GetString796 ()
		{
			return CachedStrings [796] ?? DecodeAndCache (796, (17565), 19);
		}
		public static string GetString797 ()
		{
			return CachedStrings [797] ?? DecodeAndCache (797, (17584), 42);
		}
		public static string GetString798 ()
		{
			return CachedStrings [798] ?? DecodeAndCache (798, (17626), 18);
		}
		public static string GetString799 ()
		{
			return CachedStrings [799] ?? DecodeAndCache (799, (17644), 41);
		}
		public static string GetString800 ()
		{
			// By 800 the running start has reached 17685, which is 3294 positions past the first
			// offset, 14391. That distance is the sum of the 91 lengths from 709 through 799.
			return CachedStrings [800] ?? DecodeAndCache (800, (17685), 30);
		}
		public static string GetString801 ()
		{
			return CachedStrings [801] ?? DecodeAndCache (801, (17715), 53);
		}
		public static string GetString802 ()
		{
			return CachedStrings [802] ?? DecodeAndCache (802, (17768), 28);
		}
		public static string GetString803 ()
		{
			return CachedStrings [803] ?? DecodeAndCache (803, (17796), 51);
		}
		public static string GetString804 ()
		{
			return CachedStrings [804] ?? DecodeAndCache (804, (17847), 21);
		}
		public static string GetString805 ()
		{
			return CachedStrings [805] ?? DecodeAndCache (805, (17868), 44);
		}
		public static string GetString806 ()
		{
			return CachedStrings [806] ?? DecodeAndCache (806, (17912), 18);
		}
		public static string GetString807 ()
		{
			return CachedStrings [807] ?? DecodeAndCache (807, (17930), 41);
		}
		public static string GetString808 ()
		{
			return CachedStrings [808] ?? DecodeAndCache (808, (17971), 17);
		}
		public static string GetString809 ()
		{
			return CachedStrings [809] ?? DecodeAndCache (809, (17988), 40);
		}
		public static string GetString810 ()
		{
			// 810 and 812 both have length 28, and 811 and 813 both have 51. Their offsets, 18028
			// and 18107, still differ, so equal lengths never make two entries share a span.
			return CachedStrings [810] ?? DecodeAndCache (810, (18028), 28);
		}
		public static string GetString811 ()
		{
			return CachedStrings [811] ?? DecodeAndCache (811, (18056), 51);
		}
		public static string GetString812 ()
		{
			return CachedStrings [812] ?? DecodeAndCache (812, (18107), 28);
		}
		public static string GetString813 ()
		{
			return CachedStrings [813] ?? DecodeAndCache (813, (18135), 51);
		}
		public static string GetString814 ()
		{
			return CachedStrings [814] ?? DecodeAndCache (814, (18186), 23);
		}
		public static string GetString815 ()
		{
			return CachedStrings [815] ?? DecodeAndCache (815, (18209), 46);
		}
		public static string GetString816 ()
		{
			// 816 has 32 positions from 18255, and 817 takes 55 from 18287. 840 and 841 repeat the
			// same two lengths later.
			return CachedStrings [816] ?? DecodeAndCache (816, (18255), 32);
		}
		public static string GetString817 ()
		{
			return CachedStrings [817] ?? DecodeAndCache (817, (18287), 55);
		}
		public static string GetString818 ()
		{
			return CachedStrings [818] ?? DecodeAndCache (818, (18342), 23);
		}
		public static string GetString819 ()
		{
			return CachedStrings [819] ?? DecodeAndCache (819, (18365), 46);
		}
		public static string GetString820 ()
		{
			// 820 covers 39 positions from 18411, and its partner 821 takes 62 at 18450. The same
			// 39 and 62 recur for 834 and 835, 838 and 839, 844 and 845, and 850 and 851, each at
			// its own offset.
			return CachedStrings [820] ?? DecodeAndCache (820, (18411), 39);
		}
		public static string GetString821 ()
		{
			return CachedStrings [821] ?? DecodeAndCache (821, (18450), 62);
		}
		public static string GetString822 ()
		{
			return CachedStrings [822] ?? DecodeAndCache (822, (18512), 14);
		}
		public static string GetString823 ()
		{
			return CachedStrings [823] ?? DecodeAndCache (823, (18526), 37);
		}
		public static string GetString824 ()
		{
			return CachedStrings [824] ?? DecodeAndCache (824, (18563), 25);
		}
		public static string GetString825 ()
		{
			return CachedStrings [825] ?? DecodeAndCache (825, (18588), 48);
		}
		public static string GetString826 ()
		{
			return CachedStrings [826] ?? DecodeAndCache (826, (18636), 22);
		}
		public static string GetString827 ()
		{
			return CachedStrings [827] ?? DecodeAndCache (827, (18658), 45);
		}
		public static string GetString828 ()
		{
			return CachedStrings [828] ?? DecodeAndCache (828, (18703), 30);
		}
		public static string GetString829 ()
		{
			return CachedStrings [829] ?? DecodeAndCache (829, (18733), 53);
		}
		public static string GetString830 ()
		{
			return CachedStrings [830] ?? DecodeAndCache (830, (18786), 49);
		}
		public static string GetString831 ()
		{
			// The longest entry in the paired range is 72 positions from 18835, which is 49 plus
			// 23 from 830. It ends at 18906, and 832 begins at 18907.
			return CachedStrings [831] ?? DecodeAndCache (831, (18835), 72);
		}
		public static string GetString832 ()
		{
			return CachedStrings [832] ?? DecodeAndCache (832, (18907), 23);
		}
		public static string GetString833 ()
		{
			return CachedStrings [833] ?? DecodeAndCache (833, (18930), 46);
		}
		public static string GetString834 ()
		{
			return CachedStrings [834] ?? DecodeAndCache (834, (18976), 39);
		}
		public static string GetString835 ()
		{
			return CachedStrings [835] ?? DecodeAndCache (835, (19015), 62);
		}
		public static string GetString836 ()
		{
			return CachedStrings [836] ?? DecodeAndCache (836, (19077), 33);
		}
		public static string GetString837 ()
		{
			return CachedStrings [837] ?? DecodeAndCache (837, (19110), 56);
		}
		public static string GetString838 ()
		{
			return CachedStrings [838] ?? DecodeAndCache (838, (19166), 39);
		}
		public static string GetString839 ()
		{
			return CachedStrings [839] ?? DecodeAndCache (839, (19205), 62);
		}
		public static string GetString840 ()
		{
			// 840 spans 32 positions from 19267, and 841 takes 55 from 19299, matching the lengths
			// of 816 and 817 at a different place.
			return CachedStrings [840] ?? DecodeAndCache (840, (19267), 32);
		}
		public static string GetString841 ()
		{
			return CachedStrings [841] ?? DecodeAndCache (841, (19299), 55);
		}
		public static string GetString842 ()
		{
			return CachedStrings [842] ?? DecodeAndCache (842, (19354), 22);
		}
		public static string GetString843 ()
		{
			return CachedStrings [843] ?? DecodeAndCache (843, (19376), 45);
		}
		public static string GetString844 ()
		{
			return CachedStrings [844] ?? DecodeAndCache (844, (19421), 39);
		}
		public static string GetString845 ()
		{
			return CachedStrings [845] ?? DecodeAndCache (845, (19460), 62);
		}
		public static string GetString846 ()
		{
			return CachedStrings [846] ?? DecodeAndCache (846, (19522), 32);
		}
		public static string GetString847 ()
		{
			return CachedStrings [847] ?? DecodeAndCache (847, (19554), 55);
		}
		public static string GetString848 ()
		{
			return CachedStrings [848] ?? DecodeAndCache (848, (19609), 37);
		}
		public static string GetString849 ()
		{
			return CachedStrings [849] ?? DecodeAndCache (849, (19646), 60);
		}
		public static string GetString850 ()
		{
			return CachedStrings [850] ?? DecodeAndCache (850, (19706), 39);
		}
		public static string GetString851 ()
		{
			return CachedStrings [851] ?? DecodeAndCache (851, (19745), 62);
		}
		public static string GetString852 ()
		{
			return CachedStrings [852] ?? DecodeAndCache (852, (19807), 45);
		}
		public static string GetString853 ()
		{
			// With 68 positions from 19852, 853 is the second longest entry of the paired range
			// after 831, and 854 begins at 19920.
			return CachedStrings [853] ?? DecodeAndCache (853, (19852), 68);
		}
		public static string GetString854 ()
		{
			return CachedStrings [854] ?? DecodeAndCache (854, (19920), 25);
		}
		public static string GetString855 ()
		{
			return CachedStrings [855] ?? DecodeAndCache (855, (19945), 48);
		}
		public static string GetString856 ()
		{
			// 856 runs 28 positions from 19993, so 857 begins at 20021 and takes 51, the usual 23
			// more.
			return CachedStrings [856] ?? DecodeAndCache (856, (19993), 28);
		}
		public static string GetString857 ()
		{
			return CachedStrings [857] ?? DecodeAndCache (857, (20021), 51);
		}
		public static string GetString858 ()
		{
			return CachedStrings [858] ?? DecodeAndCache (858, (20072), 20);
		}
		public static string GetString859 ()
		{
			return CachedStrings [859] ?? DecodeAndCache (859, (20092), 43);
		}
		public static string GetString860 ()
		{
			return CachedStrings [860] ?? DecodeAndCache (860, (20135), 31);
		}
		public static string GetString861 ()
		{
			return CachedStrings [861] ?? DecodeAndCache (861, (20166), 54);
		}
		public static string GetString862 ()
		{
			return CachedStrings [862] ?? DecodeAndCache (862, (20220), 30);
		}
		public static string GetString863 ()
		{
			return CachedStrings [863] ?? DecodeAndCache (863, (20250), 53);
		}
		public static string GetString864 ()
		{
			// 864 covers 16 positions from 20303, one of the shortest even entries in this
			// stretch. 865 follows at 20319 with 39.
			return CachedStrings [864] ?? DecodeAndCache (864, (20303), 16);
		}
		public static string GetString865 ()
		{
			return CachedStrings [865] ?? DecodeAndCache (865, (20319), 39);
		}
		public static string GetString866 ()
		{
			return CachedStrings [866] ?? DecodeAndCache (866, (20358), 27);
		}
		public static string GetString867 ()
		{
			return CachedStrings [867] ?? DecodeAndCache (867, (20385), 50);
		}
		public static string GetString868 ()
		{
			return CachedStrings [868] ?? DecodeAndCache (868, (20435), 22);
		}
		public static string GetString869 ()
		{
			return CachedStrings [869] ?? DecodeAndCache (869, (20457), 45);
		}
		public static string GetString870 ()
		{
			return CachedStrings [870] ?? DecodeAndCache (870, (20502), 31);
		}
		public static string GetString871 ()
		{
			return CachedStrings [871] ?? DecodeAndCache (871, (20533), 54);
		}
		public static string GetString872 ()
		{
			return CachedStrings [872] ?? DecodeAndCache (872, (20587), 23);
		}
		public static string GetString873 ()
		{
			return CachedStrings [873] ?? DecodeAndCache (873, (20610), 46);
		}
		public static string GetString874 ()
		{
			return CachedStrings [874] ?? DecodeAndCache (874, (20656), 27);
		}
		public static string GetString875 ()
		{
			return CachedStrings [875] ?? DecodeAndCache (875, (20683), 50);
		}
		public static string GetString876 ()
		{
			return CachedStrings [876] ?? DecodeAndCache (876, (20733), 22);
		}
		public static string GetString877 ()
		{
			return CachedStrings [877] ?? DecodeAndCache (877, (20755), 45);
		}
		public static string GetString878 ()
		{
			// 878 has 17 positions from 20800, and 879 takes 40 at 20817.
			return CachedStrings [878] ?? DecodeAndCache (878, (20800), 17);
		}
		public static string GetString879 ()
		{
			return CachedStrings [879] ?? DecodeAndCache (879, (20817), 40);
		}
		public static string GetString880 ()
		{
			return CachedStrings [880] ?? DecodeAndCache (880, (20857), 23);
		}
		public static string GetString881 ()
		{
			return CachedStrings [881] ?? DecodeAndCache (881, (20880), 46);
		}
		public static string GetString882 ()
		{
			return CachedStrings [882] ?? DecodeAndCache (882, (20926), 20);
		}
		public static string GetString883 ()
		{
			return CachedStrings [883] ?? DecodeAndCache (883, (20946), 43);
		}
		public static string GetString884 ()
		{
			return CachedStrings [884] ?? DecodeAndCache (884, (20989), 22);
		}
		public static string GetString885 ()
		{
			// 885 spans 45 positions from 21011, which is 22 plus 23 from 884, and 886 opens at
			// 21056.
			return CachedStrings [885] ?? DecodeAndCache (885, (21011), 45);
		}
		public static string GetString886 ()
		{
			return CachedStrings [886] ?? DecodeAndCache (886, (21056), 24);
		}
		public static string GetString887 ()
		{
			return CachedStrings [887] ?? DecodeAndCache (887, (21080), 47);
		}
		public static string GetString888 ()
		{
			return CachedStrings [888] ?? DecodeAndCache (888, (21127), 16);
		}
		public static string GetString889 ()
		{
			return CachedStrings [889] ?? DecodeAndCache (889, (21143), 39);
		}
		public static string GetString890 ()
		{
			return CachedStrings [890] ?? DecodeAndCache (890, (21182), 26);
		}
		public static string GetString891 ()
		{
			// 891 closes the last pair that follows the plus-23 rule: 890 has 26 and 891 has 49.
			// The span ends at 21256, and 892 opens at 21257.
			return CachedStrings [891] ?? DecodeAndCache (891, (21208), 49);
		}
		public static string GetString892 ()
		{
			// From 892 on, the lengths no longer pair up: 892 has 10 and 893 has 13. Only the
			// running offset ties neighbours together, and each length must be read from its own
			// call.
			return CachedStrings [892] ?? DecodeAndCache (892, (21257), 10);
		}
		public static string GetString893 ()
		{
			return CachedStrings [893] ?? DecodeAndCache (893, (21267), 13);
		}
		public static string GetString894 ()
		{
			return CachedStrings [894] ?? DecodeAndCache (894, (21280), 16);
		}
		public static string GetString895 ()
		{
			// 895 takes 8 positions from 21296. From 892 to 922, lengths stay between 4 and 28,
			// apart from 905 at 111.
			return CachedStrings [895] ?? DecodeAndCache (895, (21296), 8);
		}
		public static string GetString896 ()
		{
			return CachedStrings [896] ?? DecodeAndCache (896, (21304), 16);
		}
		public static string GetString897 ()
		{
			return CachedStrings [897] ?? DecodeAndCache (897, (21320), 9);
		}
		public static string GetString898 ()
		{
			return CachedStrings [898] ?? DecodeAndCache (898, (21329), 14);
		}
		public static string GetString899 ()
		{
			return CachedStrings [899] ?? DecodeAndCache (899, (21343), 16);
		}
		public static string GetString900 ()
		{
			// 900 spans 6 positions from 21359, and 901 starts at 21365.
			return CachedStrings [900] ?? DecodeAndCache (900, (21359), 6);
		}
		public static string GetString901 ()
		{
			return CachedStrings [901] ?? DecodeAndCache (901, (21365), 10);
		}
		public static string GetString902 ()
		{
			return CachedStrings [902] ?? DecodeAndCache (902, (21375), 9);
		}
		public static string GetString903 ()
		{
			return CachedStrings [903] ?? DecodeAndCache (903, (21384), 6);
		}
		public static string GetString904 ()
		{
			return CachedStrings [904] ?? DecodeAndCache (904, (21390), 19);
		}
		public static string GetString905 ()
		{
			// At 111 positions from 21409, 905 is a long entry among short ones, so 906 starts at
			// 21520. Changing this length moves the start of every entry from 906 to 1059.
			return CachedStrings [905] ?? DecodeAndCache (905, (21409), 111);
		}
		public static string GetString906 ()
		{
			return CachedStrings [906] ?? DecodeAndCache (906, (21520), 20);
		}
		public static string GetString907 ()
		{
			return CachedStrings [907] ?? DecodeAndCache (907, (21540), 21);
		}
		public static string GetString908 ()
		{
			return CachedStrings [908] ?? DecodeAndCache (908, (21561), 20);
		}
		public static string GetString909 ()
		{
			return CachedStrings [909] ?? DecodeAndCache (909, (21581), 15);
		}
		public static string GetString910 ()
		{
			// 910 and 911 are both 11 long, at 21596 and 21607, so only the start offset tells
			// them apart.
			return CachedStrings [910] ?? DecodeAndCache (910, (21596), 11);
		}
		public static string GetString911 ()
		{
			return CachedStrings [911] ?? DecodeAndCache (911, (21607), 11);
		}
		public static string GetString912 ()
		{
			return CachedStrings [912] ?? DecodeAndCache (912, (21618), 15);
		}
		public static string GetString913 ()
		{
			return CachedStrings [913] ?? DecodeAndCache (913, (21633), 12);
		}
		public static string GetString914 ()
		{
			return CachedStrings [914] ?? DecodeAndCache (914, (21645), 28);
		}
		public static string GetString915 ()
		{
			return CachedStrings [915] ?? DecodeAndCache (915, (21673), 8);
		}
		public static string GetString916 ()
		{
			// 916 covers just 4 positions from 21681, and 917 starts right after it at 21685.
			return CachedStrings [916] ?? DecodeAndCache (916, (21681), 4);
		}
		public static string GetString917 ()
		{
			return CachedStrings [917] ?? DecodeAndCache (917, (21685), 9);
		}
		public static string GetString918 ()
		{
			return CachedStrings [918] ?? DecodeAndCache (918, (21694), 10);
		}
		public static string GetString919 ()
		{
			return CachedStrings [919] ?? DecodeAndCache (919, (21704), 15);
		}
		public static string GetString920 ()
		{
			return CachedStrings [920] ?? DecodeAndCache (920, (21719), 7);
		}
		public static string GetString921 ()
		{
			return CachedStrings [921] ?? DecodeAndCache (921, (21726), 14);
		}
		public static string GetString922 ()
		{
			return CachedStrings [922] ?? DecodeAndCache (922, (21740), 12);
		}
		public static string GetString923 ()
		{
			// 923 spans 105 positions from 21752, so 924 starts at 21857. After this, long entries
			// alternate with short ones, for example 927 at 77 and 928 at 256.
			return CachedStrings [923] ?? DecodeAndCache (923, (21752), 105);
		}
		public static string GetString924 ()
		{
			return CachedStrings [924] ?? DecodeAndCache (924, (21857), 14);
		}
		public static string GetString925 ()
		{
			return CachedStrings [925] ?? DecodeAndCache (925, (21871), 33);
		}
		public static string GetString926 ()
		{
			return CachedStrings [926] ?? DecodeAndCache (926, (21904), 14);
		}
		public static string GetString927 ()
		{
			return CachedStrings [927] ?? DecodeAndCache (927, (21918), 77);
		}
		public static string GetString928 ()
		{
			// 928 covers 256 positions from 21995 and ends at 22250, with 929 at 22251. It is the
			// second longest entry here, after 932.
			return CachedStrings [928] ?? DecodeAndCache (928, (21995), 256);
		}
		public static string GetString929 ()
		{
			return CachedStrings [929] ?? DecodeAndCache (929, (22251), 34);
		}
		public static string GetString930 ()
		{
			return CachedStrings [930] ?? DecodeAndCache (930, (22285), 20);
		}
		public static string GetString931 ()
		{
			return CachedStrings [931] ?? DecodeAndCache (931, (22305), 90);
		}
		public static string GetString932 ()
		{
			// The longest entry is 315 positions from 22395. 933 then starts at 22710, which is
			// 22395 plus 315.
			return CachedStrings [932] ?? DecodeAndCache (932, (22395), 315);
		}
		public static string GetString933 ()
		{
			return CachedStrings [933] ?? DecodeAndCache (933, (22710), 13);
		}
		public static string GetString934 ()
		{
			return CachedStrings [934] ?? DecodeAndCache (934, (22723), 56);
		}
		public static string GetString935 ()
		{
			return CachedStrings [935] ?? DecodeAndCache (935, (22779), 31);
		}
		public static string GetString936 ()
		{
			return CachedStrings [936] ?? DecodeAndCache (936, (22810), 18);
		}
		public static string GetString937 ()
		{
			return CachedStrings [937] ?? DecodeAndCache (937, (22828), 57);
		}
		public static string GetString938 ()
		{
			return CachedStrings [938] ?? DecodeAndCache (938, (22885), 14);
		}
		public static string GetString939 ()
		{
			return CachedStrings [939] ?? DecodeAndCache (939, (22899), 66);
		}
		public static string GetString940 ()
		{
			return CachedStrings [940] ?? DecodeAndCache (940, (22965), 32);
		}
		public static string GetString941 ()
		{
			return CachedStrings [941] ?? DecodeAndCache (941, (22997), 27);
		}
		public static string GetString942 ()
		{
			// 942 runs 100 positions from 23024, and 943 starts at 23124. 1055 later has the same
			// length at a different offset.
			return CachedStrings [942] ?? DecodeAndCache (942, (23024), 100);
		}
		public static string GetString943 ()
		{
			return CachedStrings [943] ?? DecodeAndCache (943, (23124), 16);
		}
		public static string GetString944 ()
		{
			return CachedStrings [944] ?? DecodeAndCache (944, (23140), 52);
		}
		public static string GetString945 ()
		{
			return CachedStrings [945] ?? DecodeAndCache (945, (23192), 31);
		}
		public static string GetString946 ()
		{
			return CachedStrings [946] ?? DecodeAndCache (946, (23223), 29);
		}
		public static string GetString947 ()
		{
			return CachedStrings [947] ?? DecodeAndCache (947, (23252), 50);
		}
		public static string GetString948 ()
		{
			return CachedStrings [948] ?? DecodeAndCache (948, (23302), 14);
		}
		public static string GetString949 ()
		{
			return CachedStrings [949] ?? DecodeAndCache (949, (23316), 87);
		}
		public static string GetString950 ()
		{
			return CachedStrings [950] ?? DecodeAndCache (950, (23403), 34);
		}
		public static string GetString951 ()
		{
			return CachedStrings [951] ?? DecodeAndCache (951, (23437), 23);
		}
		public static string GetString952 ()
		{
			// 952 has 101 positions from 23460, ending at 23560, and 953 begins at 23561. 977 also
			// has 101 but starts at 24599.
			return CachedStrings [952] ?? DecodeAndCache (952, (23460), 101);
		}
		public static string GetString953 ()
		{
			return CachedStrings [953] ?? DecodeAndCache (953, (23561), 12);
		}
		public static string GetString954 ()
		{
			return CachedStrings [954] ?? DecodeAndCache (954, (23573), 35);
		}
		public static string GetString955 ()
		{
			return CachedStrings [955] ?? DecodeAndCache (955, (23608), 31);
		}
		public static string GetString956 ()
		{
			return CachedStrings [956] ?? DecodeAndCache (956, (23639), 17);
		}
		public static string GetString957 ()
		{
			return CachedStrings [957] ?? DecodeAndCache (957, (23656), 53);
		}
		public static string GetString958 ()
		{
			return CachedStrings [958] ?? DecodeAndCache (958, (23709), 11);
		}
		public static string GetString959 ()
		{
			return CachedStrings [959] ?? DecodeAndCache (959, (23720), 85);
		}
		public static string GetString960 ()
		{
			return CachedStrings [960] ?? DecodeAndCache (960, (23805), 33);
		}
		public static string GetString961 ()
		{
			return CachedStrings [961] ?? DecodeAndCache (961, (23838), 16);
		}
		public static string GetString962 ()
		{
			return CachedStrings [962] ?? DecodeAndCache (962, (23854), 74);
		}
		public static string GetString963 ()
		{
			return CachedStrings [963] ?? DecodeAndCache (963, (23928), 24);
		}
		public static string GetString964 ()
		{
			return CachedStrings [964] ?? DecodeAndCache (964, (23952), 88);
		}
		public static string GetString965 ()
		{
			return CachedStrings [965] ?? DecodeAndCache (965, (24040), 33);
		}
		public static string GetString966 ()
		{
			return CachedStrings [966] ?? DecodeAndCache (966, (24073), 28);
		}
		public static string GetString967 ()
		{
			// 967 covers 94 positions from 24101, so 968 starts at 24195.
			return CachedStrings [967] ?? DecodeAndCache (967, (24101), 94);
		}
		public static string GetString968 ()
		{
			return CachedStrings [968] ?? DecodeAndCache (968, (24195), 15);
		}
		public static string GetString969 ()
		{
			return CachedStrings [969] ?? DecodeAndCache (969, (24210), 82);
		}
		public static string GetString970 ()
		{
			return CachedStrings [970] ?? DecodeAndCache (970, (24292), 35);
		}
		public static string GetString971 ()
		{
			return CachedStrings [971] ?? DecodeAndCache (971, (24327), 24);
		}
		public static string GetString972 ()
		{
			// 972 repeats 923's length of 105, but starts at 24351. It ends at 24455, so 973 opens
			// at 24456.
			return CachedStrings [972] ?? DecodeAndCache (972, (24351), 105);
		}
		public static string GetString973 ()
		{
			return CachedStrings [973] ?? DecodeAndCache (973, (24456), 12);
		}
		public static string GetString974 ()
		{
			return CachedStrings [974] ?? DecodeAndCache (974, (24468), 79);
		}
		public static string GetString975 ()
		{
			return CachedStrings [975] ?? DecodeAndCache (975, (24547), 32);
		}
		public static string GetString976 ()
		{
			return CachedStrings [976] ?? DecodeAndCache (976, (24579), 20);
		}
		public static string GetString977 ()
		{
			return CachedStrings [977] ?? DecodeAndCache (977, (24599), 101);
		}
		public static string GetString978 ()
		{
			return CachedStrings [978] ?? DecodeAndCache (978, (24700), 26);
		}
		public static string GetString979 ()
		{
			return CachedStrings [979] ?? DecodeAndCache (979, (24726), 31);
		}
		public static string GetString980 ()
		{
			// 980 is one of two single-position entries, at 24757, so 981 starts at the very next
			// offset, 24758. The other is 1014.
			return CachedStrings [980] ?? DecodeAndCache (980, (24757), 1);
		}
		public static string GetString981 ()
		{
			return CachedStrings [981] ?? DecodeAndCache (981, (24758), 11);
		}
		public static string GetString982 ()
		{
			return CachedStrings [982] ?? DecodeAndCache (982, (24769), 15);
		}
		public static string GetString983 ()
		{
			return CachedStrings [983] ?? DecodeAndCache (983, (24784), 15);
		}
		public static string GetString984 ()
		{
			return CachedStrings [984] ?? DecodeAndCache (984, (24799), 13);
		}
		public static string GetString985 ()
		{
			return CachedStrings [985] ?? DecodeAndCache (985, (24812), 30);
		}
		public static string GetString986 ()
		{
			return CachedStrings [986] ?? DecodeAndCache (986, (24842), 36);
		}
		public static string GetString987 ()
		{
			return CachedStrings [987] ?? DecodeAndCache (987, (24878), 35);
		}
		public static string GetString988 ()
		{
			return CachedStrings [988] ?? DecodeAndCache (988, (24913), 36);
		}
		public static string GetString989 ()
		{
			// 989 through 992 have lengths 9, 8, 8 and 8, giving starts of 24949, 24958, 24966 and
			// 24974. 993 then starts at 24982.
			return CachedStrings [989] ?? DecodeAndCache (989, (24949), 9);
		}
		public static string GetString990 ()
		{
			return CachedStrings [990] ?? DecodeAndCache (990, (24958), 8);
		}
		public static string GetString991 ()
		{
			return CachedStrings [991] ?? DecodeAndCache (991, (24966), 8);
		}
		public static string GetString992 ()
		{
			return CachedStrings [992] ?? DecodeAndCache (992, (24974), 8);
		}
		public static string GetString993 ()
		{
			return CachedStrings [993] ?? DecodeAndCache (993, (24982), 7);
		}
		public static string GetString994 ()
		{
			// 994 spans only 2 positions from 24989, so 995 begins at 24991.
			return CachedStrings [994] ?? DecodeAndCache (994, (24989), 2);
		}
		public static string GetString995 ()
		{
			return CachedStrings [995] ?? DecodeAndCache (995, (24991), 6);
		}
		public static string GetString996 ()
		{
			return CachedStrings [996] ?? DecodeAndCache (996, (24997), 11);
		}
		public static string GetString997 ()
		{
			return CachedStrings [997] ?? DecodeAndCache (997, (25008), 11);
		}
		public static string GetString998 ()
		{
			return CachedStrings [998] ?? DecodeAndCache (998, (25019), 9);
		}
		public static string GetString999 ()
		{
			return CachedStrings [999] ?? DecodeAndCache (999, (25028), 6);
		}
		public static string GetString1000 ()
		{
			// From 1000 the method names have four digits, and the index and first argument follow
			// them. The span is 7 positions from 25034, putting 1001 at 25041.
			return CachedStrings [1000] ?? DecodeAndCache (1000, (25034), 7);
		}
		public static string GetString1001 ()
		{
			return CachedStrings [1001] ?? DecodeAndCache (1001, (25041), 7);
		}
		public static string GetString1002 ()
		{
			return CachedStrings [1002] ?? DecodeAndCache (1002, (25048), 9);
		}
		public static string GetString1003 ()
		{
			return CachedStrings [1003] ?? DecodeAndCache (1003, (25057), 6);
		}
		public static string GetString1004 ()
		{
			return CachedStrings [1004] ?? DecodeAndCache (1004, (25063), 12);
		}
		public static string GetString1005 ()
		{
			return CachedStrings [1005] ?? DecodeAndCache (1005, (25075), 7);
		}
		public static string GetString1006 ()
		{
			return CachedStrings [1006] ?? DecodeAndCache (1006, (25082), 11);
		}
		public static string GetString1007 ()
		{
			return CachedStrings [1007] ?? DecodeAndCache (1007, (25093), 8);
		}
		public static string GetString1008 ()
		{
			return CachedStrings [1008] ?? DecodeAndCache (1008, (25101), 9);
		}
		public static string GetString1009 ()
		{
			return CachedStrings [1009] ?? DecodeAndCache (1009, (25110), 10);
		}
		public static string GetString1010 ()
		{
			return CachedStrings [1010] ?? DecodeAndCache (1010, (25120), 10);
		}
		public static string GetString1011 ()
		{
			return CachedStrings [1011] ?? DecodeAndCache (1011, (25130), 7);
		}
		public static string GetString1012 ()
		{
			// 1012, 1013 and 1014 shrink from 4 to 2 to 1 positions, starting at 25137, 25141 and
			// 25143. 1015 follows at 25144.
			return CachedStrings [1012] ?? DecodeAndCache (1012, (25137), 4);
		}
		public static string GetString1013 ()
		{
			return CachedStrings [1013] ?? DecodeAndCache (1013, (25141), 2);
		}
		public static string GetString1014 ()
		{
			return CachedStrings [1014] ?? DecodeAndCache (1014, (25143), 1);
		}
		public static string GetString1015 ()
		{
			// 1015 jumps back up to 28 positions from 25144, ending just before 1016 at 25172.
			return CachedStrings [1015] ?? DecodeAndCache (1015, (25144), 28);
		}
		public static string GetString1016 ()
		{
			return CachedStrings [1016] ?? DecodeAndCache (1016, (25172), 22);
		}
		public static string GetString1017 ()
		{
			return CachedStrings [1017] ?? DecodeAndCache (1017, (25194), 26);
		}
		public static string GetString1018 ()
		{
			return CachedStrings [1018] ?? DecodeAndCache (1018, (25220), 6);
		}
		public static string GetString1019 ()
		{
			return CachedStrings [1019] ?? DecodeAndCache (1019, (25226), 16);
		}
		public static string GetString1020 ()
		{
			return CachedStrings [1020] ?? DecodeAndCache (1020, (25242), 9);
		}
		public static string GetString1021 ()
		{
			// 1021 to 1023 are 5, 4 and 5 long, starting at 25251, 25256 and 25260, so 1024 starts
			// at 25265.
			return CachedStrings [1021] ?? DecodeAndCache (1021, (25251), 5);
		}
		public static string GetString1022 ()
		{
			return CachedStrings [1022] ?? DecodeAndCache (1022, (25256), 4);
		}
		public static string GetString1023 ()
		{
			return CachedStrings [1023] ?? DecodeAndCache (1023, (25260), 5);
		}
		public static string GetString1024 ()
		{
			return CachedStrings [1024] ?? DecodeAndCache (1024, (25265), 7);
		}
		public static string GetString1025 ()
		{
			return CachedStrings [1025] ?? DecodeAndCache (1025, (25272), 8);
		}
		public static string GetString1026 ()
		{
			return CachedStrings [1026] ?? DecodeAndCache (1026, (25280), 13);
		}
		public static string GetString1027 ()
		{
			return CachedStrings [1027] ?? DecodeAndCache (1027, (25293), 14);
		}
		public static string GetString1028 ()
		{
			return CachedStrings [1028] ?? DecodeAndCache (1028, (25307), 5);
		}
		public static string GetString1029 ()
		{
			return CachedStrings [1029] ?? DecodeAndCache (1029, (25312), 5);
		}
		public static string GetString1030 ()
		{
			// 1030 and 1032 take 4 positions each, while the others from 1028 to 1034 take 5. 1030
			// starts at 25317, and 1031 at 25321.
			return CachedStrings [1030] ?? DecodeAndCache (1030, (25317), 4);
		}
		public static string GetString1031 ()
		{
			return CachedStrings [1031] ?? DecodeAndCache (1031, (25321), 5);
		}
		public static string GetString1032 ()
		{
			return CachedStrings [1032] ?? DecodeAndCache (1032, (25326), 4);
		}
		public static string GetString1033 ()
		{
			return CachedStrings [1033] ?? DecodeAndCache (1033, (25330), 5);
		}
		public static string GetString1034 ()
		{
			return CachedStrings [1034] ?? DecodeAndCache (1034, (25335), 5);
		}
		public static string GetString1035 ()
		{
			return CachedStrings [1035] ?? DecodeAndCache (1035, (25340), 11);
		}
		public static string GetString1036 ()
		{
			// 1036 and 1037 both have 7 positions, at 25351 and 25358, and 1038 follows at 25365.
			return CachedStrings [1036] ?? DecodeAndCache (1036, (25351), 7);
		}
		public static string GetString1037 ()
		{
			return CachedStrings [1037] ?? DecodeAndCache (1037, (25358), 7);
		}
		public static string GetString1038 ()
		{
			return CachedStrings [1038] ?? DecodeAndCache (1038, (25365), 6);
		}
		public static string GetString1039 ()
		{
			return CachedStrings [1039] ?? DecodeAndCache (1039, (25371), 7);
		}
		public static string GetString1040 ()
		{
			return CachedStrings [1040] ?? DecodeAndCache (1040, (25378), 13);
		}
		public static string GetString1041 ()
		{
			return CachedStrings [1041] ?? DecodeAndCache (1041, (25391), 12);
		}
		public static string GetString1042 ()
		{
			return CachedStrings [1042] ?? DecodeAndCache (1042, (25403), 13);
		}
		public static string GetString1043 ()
		{
			return CachedStrings [1043] ?? DecodeAndCache (1043, (25416), 10);
		}
		public static string GetString1044 ()
		{
			// The longest entry from 1000 to 1054 is 34 positions from 25426, so 1045 starts at
			// 25460.
			return CachedStrings [1044] ?? DecodeAndCache (1044, (25426), 34);
		}
		public static string GetString1045 ()
		{
			return CachedStrings [1045] ?? DecodeAndCache (1045, (25460), 5);
		}
		public static string GetString1046 ()
		{
			return CachedStrings [1046] ?? DecodeAndCache (1046, (25465), 10);
		}
		public static string GetString1047 ()
		{
			return CachedStrings [1047] ?? DecodeAndCache (1047, (25475), 14);
		}
		public static string GetString1048 ()
		{
			return CachedStrings [1048] ?? DecodeAndCache (1048, (25489), 18);
		}
		public static string GetString1049 ()
		{
			return CachedStrings [1049] ?? DecodeAndCache (1049, (25507), 20);
		}
		public static string GetString1050 ()
		{
			// 1050 spans 12 positions from 25527, and 1051 follows at 25539.
			return CachedStrings [1050] ?? DecodeAndCache (1050, (25527), 12);
		}
		public static string GetString1051 ()
		{
			return CachedStrings [1051] ?? DecodeAndCache (1051, (25539), 7);
		}
		public static string GetString1052 ()
		{
			return CachedStrings [1052] ?? DecodeAndCache (1052, (25546), 17);
		}
		public static string GetString1053 ()
		{
			return CachedStrings [1053] ?? DecodeAndCache (1053, (25563), 10);
		}
		public static string GetString1054 ()
		{
			return CachedStrings [1054] ?? DecodeAndCache (1054, (25573), 18);
		}
		public static string GetString1055 ()
		{
			// 1055 covers 100 positions from 25591, much longer than its neighbours, so 1056
			// starts at 25691.
			return CachedStrings [1055] ?? DecodeAndCache (1055, (25591), 100);
		}
		public static string GetString1056 ()
		{
			return CachedStrings [1056] ?? DecodeAndCache (1056, (25691), 10);
		}
		public static string GetString1057 ()
		{
			return CachedStrings [1057] ?? DecodeAndCache (1057, (25701), 23);
		}
		public static string GetString1058 ()
		{
			return CachedStrings [1058] ?? DecodeAndCache (1058, (25724), 14);
		}
		public static string GetString1059 ()
		{
			// 1059 is the last number here: 27 positions from 25738 end at 25764. The whole range
			// from 709 to 1059 therefore uses the 11374 positions from 14391 to 25764.
			return CachedStrings [1059] ?? DecodeAndCache (1059, (25738), 27);
		}
	}
}
#pragma warning restore 1591
