/*
 * Returns the add-in's text entries numbered 355 through 708, with one public static method per
 * entry. Each method reads its own slot in the shared CachedStrings indexer. If that slot is
 * non-null, the method returns it directly. If the slot is null, it calls DecodeAndCache with
 * three arguments: the entry's index, a start position and a length. Whatever that call returns is
 * passed back to the caller. The start positions run end to end, so each start equals the previous
 * start plus the previous length. For example, 355 begins at 7421 with length 23, and 356 begins
 * at 7444. Across the block, the lengths add up to 6970, covering 7421 up to 14391. No call order
 * is required; any accessor may be the first one used.
 */
namespace Resources
{
    internal partial class StringTable
    {
        /// <summary>
        /// The ?? operator returns the slot's value whenever it is not null; only a null slot
        /// reaches DecodeAndCache. The three numbers must stay in step. Here 355 is both the
        /// subscript and the first argument, and the range 7421 plus 23 ends at 7444, which is
        /// exactly where LoadString356 starts.
        /// </summary>
        public static string LoadString355() { return CachedStrings[355] ?? DecodeAndCache(355, 7421, 23); }
        /// <summary>
        /// Tiling check: 7444 + 32 = 7476, the start used by LoadString357. So neighbouring ranges
        /// touch without gaps or overlaps. If one length in this block changes, every later start
        /// has to move by the same difference, or the later entries would read shifted ranges.
        /// </summary>
        public static string LoadString356() { return CachedStrings[356] ?? DecodeAndCache(356, 7444, 32); }
        /// <summary>
        /// The result on a first call is exactly what DecodeAndCache returns. This line never
        /// writes to CachedStrings itself. If CachedStrings[357] is still null after that call, the
        /// next LoadString357 decodes again instead of reading a cached value. Nothing here catches
        /// an exception from DecodeAndCache, so any failure goes straight to the caller.
        /// </summary>
        public static string LoadString357() { return CachedStrings[357] ?? DecodeAndCache(357, 7476, 10); }
        /// <summary>
        /// Short ranges follow the same rule. 7486 + 3 = 7489 gives the start of LoadString359, and
        /// 7489 + 4 = 7493 gives the start of LoadString360.
        /// </summary>
        public static string LoadString358() { return CachedStrings[358] ?? DecodeAndCache(358, 7486, 3); }
        public static string LoadString359() { return CachedStrings[359] ?? DecodeAndCache(359, 7489, 4); }
        public static string LoadString360() { return CachedStrings[360] ?? DecodeAndCache(360, 7493, 9); }
        public static string LoadString361() { return CachedStrings[361] ?? DecodeAndCache(361, 7502, 7); }
        /// <summary>
        /// This is one of the longer ranges in the block. 7509 + 110 = 7619, which is exactly where
        /// LoadString363 begins, so this length alone decides how far the next entry's start is
        /// pushed.
        /// </summary>
        public static string LoadString362() { return CachedStrings[362] ?? DecodeAndCache(362, 7509, 110); }
        public static string LoadString363() { return CachedStrings[363] ?? DecodeAndCache(363, 7619, 14); }
        /// <summary>
        /// Length 36 appears many times below, for example at 366, 368, 370, 371 and 374. Each of
        /// those entries still has its own start and its own subscript. Equal lengths do not make
        /// two accessors share a slot or a range.
        /// </summary>
        public static string LoadString364() { return CachedStrings[364] ?? DecodeAndCache(364, 7633, 36); }
        public static string LoadString365() { return CachedStrings[365] ?? DecodeAndCache(365, 7669, 3); }
        public static string LoadString366() { return CachedStrings[366] ?? DecodeAndCache(366, 7672, 36); }
        /// <summary>
        /// Indexes are dense: every number from 355 to 708 has exactly one accessor here. Each
        /// accessor passes its own number both as the CachedStrings subscript and as the first
        /// argument to DecodeAndCache. If the two ever differed, the null test would look at one
        /// slot while DecodeAndCache received a different index.
        /// </summary>
        public static string LoadString367() { return CachedStrings[367] ?? DecodeAndCache(367, 7708, 3); }
        public static string LoadString368() { return CachedStrings[368] ?? DecodeAndCache(368, 7711, 36); }
        public static string LoadString369() { return CachedStrings[369] ?? DecodeAndCache(369, 7747, 22); }
        public static string LoadString370() { return CachedStrings[370] ?? DecodeAndCache(370, 7769, 36); }
        public static string LoadString371() { return CachedStrings[371] ?? DecodeAndCache(371, 7805, 36); }
        public static string LoadString372() { return CachedStrings[372] ?? DecodeAndCache(372, 7841, 17); }
        public static string LoadString373() { return CachedStrings[373] ?? DecodeAndCache(373, 7858, 28); }
        public static string LoadString374() { return CachedStrings[374] ?? DecodeAndCache(374, 7886, 36); }
        /// <summary>
        /// Any entry's start equals 7421 plus the sum of all earlier lengths in this block. For
        /// LoadString375, the lengths of 355 through 374 add up to 501, and 7421 + 501 = 7922, the
        /// start passed here. The next start is then 7922 + 39 = 7961.
        /// </summary>
        public static string LoadString375() { return CachedStrings[375] ?? DecodeAndCache(375, 7922, 39); }
        public static string LoadString376() { return CachedStrings[376] ?? DecodeAndCache(376, 7961, 36); }
        public static string LoadString377() { return CachedStrings[377] ?? DecodeAndCache(377, 7997, 40); }
        public static string LoadString378() { return CachedStrings[378] ?? DecodeAndCache(378, 8037, 36); }
        public static string LoadString379() { return CachedStrings[379] ?? DecodeAndCache(379, 8073, 42); }
        public static string LoadString380() { return CachedStrings[380] ?? DecodeAndCache(380, 8115, 36); }
        /// <summary>
        /// 8151 + 27 = 8178 is the start of LoadString382. Once a slot holds a non-null value, a
        /// call costs one CachedStrings read and a null test. Only a call that finds the slot null
        /// pays for DecodeAndCache.
        /// </summary>
        public static string LoadString381() { return CachedStrings[381] ?? DecodeAndCache(381, 8151, 27); }
        public static string LoadString382() { return CachedStrings[382] ?? DecodeAndCache(382, 8178, 43); }
        public static string LoadString383() { return CachedStrings[383] ?? DecodeAndCache(383, 8221, 36); }
        public static string LoadString384() { return CachedStrings[384] ?? DecodeAndCache(384, 8257, 16); }
        public static string LoadString385() { return CachedStrings[385] ?? DecodeAndCache(385, 8273, 17); }
        public static string LoadString386() { return CachedStrings[386] ?? DecodeAndCache(386, 8290, 27); }
        public static string LoadString387() { return CachedStrings[387] ?? DecodeAndCache(387, 8317, 24); }
        /// <summary>
        /// Entries 388, 389 and 390 all have length 25, so their starts step evenly: 8341, 8366,
        /// 8391, then 8416 for LoadString391.
        /// </summary>
        public static string LoadString388() { return CachedStrings[388] ?? DecodeAndCache(388, 8341, 25); }
        public static string LoadString389() { return CachedStrings[389] ?? DecodeAndCache(389, 8366, 25); }
        public static string LoadString390() { return CachedStrings[390] ?? DecodeAndCache(390, 8391, 25); }
        public static string LoadString391() { return CachedStrings[391] ?? DecodeAndCache(391, 8416, 20); }
        public static string LoadString392() { return CachedStrings[392] ?? DecodeAndCache(392, 8436, 21); }
        public static string LoadString393() { return CachedStrings[393] ?? DecodeAndCache(393, 8457, 20); }
        /// <summary>
        /// From LoadString391 to LoadString406, lengths switch between values near 20 and much
        /// smaller ones. The running sum still carries through. For example, 8477 + 4 = 8481 is the
        /// start of LoadString395, and 8481 + 21 = 8502 is the start of LoadString396.
        /// </summary>
        public static string LoadString394() { return CachedStrings[394] ?? DecodeAndCache(394, 8477, 4); }
        public static string LoadString395() { return CachedStrings[395] ?? DecodeAndCache(395, 8481, 21); }
        public static string LoadString396() { return CachedStrings[396] ?? DecodeAndCache(396, 8502, 5); }
        public static string LoadString397() { return CachedStrings[397] ?? DecodeAndCache(397, 8507, 21); }
        public static string LoadString398() { return CachedStrings[398] ?? DecodeAndCache(398, 8528, 8); }
        public static string LoadString399() { return CachedStrings[399] ?? DecodeAndCache(399, 8536, 21); }
        public static string LoadString400() { return CachedStrings[400] ?? DecodeAndCache(400, 8557, 6); }
        public static string LoadString401() { return CachedStrings[401] ?? DecodeAndCache(401, 8563, 20); }
        public static string LoadString402() { return CachedStrings[402] ?? DecodeAndCache(402, 8583, 10); }
        public static string LoadString403() { return CachedStrings[403] ?? DecodeAndCache(403, 8593, 20); }
        public static string LoadString404() { return CachedStrings[404] ?? DecodeAndCache(404, 8613, 5); }
        public static string LoadString405() { return CachedStrings[405] ?? DecodeAndCache(405, 8618, 20); }
        public static string LoadString406() { return CachedStrings[406] ?? DecodeAndCache(406, 8638, 7); }
        public static string LoadString407() { return CachedStrings[407] ?? DecodeAndCache(407, 8645, 16); }
        public static string LoadString408() { return CachedStrings[408] ?? DecodeAndCache(408, 8661, 21); }
        public static string LoadString409() { return CachedStrings[409] ?? DecodeAndCache(409, 8682, 24); }
        public static string LoadString410() { return CachedStrings[410] ?? DecodeAndCache(410, 8706, 16); }
        public static string LoadString411() { return CachedStrings[411] ?? DecodeAndCache(411, 8722, 16); }
        /// <summary>
        /// A length of 1 still claims its own position: 8738 + 1 = 8739, the start of
        /// LoadString413. Removing or skipping such an entry would shift every later start by one,
        /// so the later ranges would no longer match.
        /// </summary>
        public static string LoadString412() { return CachedStrings[412] ?? DecodeAndCache(412, 8738, 1); }
        public static string LoadString413() { return CachedStrings[413] ?? DecodeAndCache(413, 8739, 17); }
        public static string LoadString414() { return CachedStrings[414] ?? DecodeAndCache(414, 8756, 3); }
        public static string LoadString415() { return CachedStrings[415] ?? DecodeAndCache(415, 8759, 18); }
        public static string LoadString416() { return CachedStrings[416] ?? DecodeAndCache(416, 8777, 23); }
        public static string LoadString417() { return CachedStrings[417] ?? DecodeAndCache(417, 8800, 9); }
        public static string LoadString418() { return CachedStrings[418] ?? DecodeAndCache(418, 8809, 12); }
        public static string LoadString419() { return CachedStrings[419] ?? DecodeAndCache(419, 8821, 18); }
        public static string LoadString420() { return CachedStrings[420] ?? DecodeAndCache(420, 8839, 1); }
        public static string LoadString421() { return CachedStrings[421] ?? DecodeAndCache(421, 8840, 22); }
        public static string LoadString422() { return CachedStrings[422] ?? DecodeAndCache(422, 8862, 5); }
        /// <summary>
        /// Length 2 behaves the same way: 8867 + 2 = 8869 for LoadString424. Later, LoadString425
        /// goes from 8884 to 8886 in the same manner.
        /// </summary>
        public static string LoadString423() { return CachedStrings[423] ?? DecodeAndCache(423, 8867, 2); }
        public static string LoadString424() { return CachedStrings[424] ?? DecodeAndCache(424, 8869, 15); }
        public static string LoadString425() { return CachedStrings[425] ?? DecodeAndCache(425, 8884, 2); }
        public static string LoadString426() { return CachedStrings[426] ?? DecodeAndCache(426, 8886, 11); }
        public static string LoadString427() { return CachedStrings[427] ?? DecodeAndCache(427, 8897, 3); }
        public static string LoadString428() { return CachedStrings[428] ?? DecodeAndCache(428, 8900, 23); }
        public static string LoadString429() { return CachedStrings[429] ?? DecodeAndCache(429, 8923, 28); }
        public static string LoadString430() { return CachedStrings[430] ?? DecodeAndCache(430, 8951, 26); }
        public static string LoadString431() { return CachedStrings[431] ?? DecodeAndCache(431, 8977, 17); }
        public static string LoadString432() { return CachedStrings[432] ?? DecodeAndCache(432, 8994, 19); }
        public static string LoadString433() { return CachedStrings[433] ?? DecodeAndCache(433, 9013, 12); }
        public static string LoadString434() { return CachedStrings[434] ?? DecodeAndCache(434, 9025, 18); }
        public static string LoadString435() { return CachedStrings[435] ?? DecodeAndCache(435, 9043, 7); }
        public static string LoadString436() { return CachedStrings[436] ?? DecodeAndCache(436, 9050, 8); }
        public static string LoadString437() { return CachedStrings[437] ?? DecodeAndCache(437, 9058, 27); }
        public static string LoadString438() { return CachedStrings[438] ?? DecodeAndCache(438, 9085, 3); }
        public static string LoadString439() { return CachedStrings[439] ?? DecodeAndCache(439, 9088, 3); }
        public static string LoadString440() { return CachedStrings[440] ?? DecodeAndCache(440, 9091, 6); }
        public static string LoadString441() { return CachedStrings[441] ?? DecodeAndCache(441, 9097, 4); }
        public static string LoadString442() { return CachedStrings[442] ?? DecodeAndCache(442, 9101, 3); }
        /// <summary>
        /// A length-1 entry sits directly in front of a long one. 9104 + 1 = 9105 is the start of
        /// LoadString444, and 9105 + 37 = 9142 is the start of LoadString445.
        /// </summary>
        public static string LoadString443() { return CachedStrings[443] ?? DecodeAndCache(443, 9104, 1); }
        public static string LoadString444() { return CachedStrings[444] ?? DecodeAndCache(444, 9105, 37); }
        public static string LoadString445() { return CachedStrings[445] ?? DecodeAndCache(445, 9142, 3); }
        public static string LoadString446() { return CachedStrings[446] ?? DecodeAndCache(446, 9145, 4); }
        public static string LoadString447() { return CachedStrings[447] ?? DecodeAndCache(447, 9149, 7); }
        public static string LoadString448() { return CachedStrings[448] ?? DecodeAndCache(448, 9156, 6); }
        public static string LoadString449() { return CachedStrings[449] ?? DecodeAndCache(449, 9162, 6); }
        public static string LoadString450() { return CachedStrings[450] ?? DecodeAndCache(450, 9168, 5); }
        public static string LoadString451() { return CachedStrings[451] ?? DecodeAndCache(451, 9173, 11); }
        public static string LoadString452() { return CachedStrings[452] ?? DecodeAndCache(452, 9184, 10); }
        public static string LoadString453() { return CachedStrings[453] ?? DecodeAndCache(453, 9194, 12); }
        public static string LoadString454() { return CachedStrings[454] ?? DecodeAndCache(454, 9206, 14); }
        public static string LoadString455() { return CachedStrings[455] ?? DecodeAndCache(455, 9220, 9); }
        public static string LoadString456() { return CachedStrings[456] ?? DecodeAndCache(456, 9229, 13); }
        public static string LoadString457() { return CachedStrings[457] ?? DecodeAndCache(457, 9242, 19); }
        public static string LoadString458() { return CachedStrings[458] ?? DecodeAndCache(458, 9261, 23); }
        public static string LoadString459() { return CachedStrings[459] ?? DecodeAndCache(459, 9284, 22); }
        /// <summary>
        /// 9306 + 46 = 9352 is the start of LoadString461. The longest ranges cost more on the
        /// first call only if DecodeAndCache's work grows with length. After that, the cached path
        /// is the same for every entry.
        /// </summary>
        public static string LoadString460() { return CachedStrings[460] ?? DecodeAndCache(460, 9306, 46); }
        public static string LoadString461() { return CachedStrings[461] ?? DecodeAndCache(461, 9352, 20); }
        public static string LoadString462() { return CachedStrings[462] ?? DecodeAndCache(462, 9372, 7); }
        public static string LoadString463() { return CachedStrings[463] ?? DecodeAndCache(463, 9379, 10); }
        public static string LoadString464() { return CachedStrings[464] ?? DecodeAndCache(464, 9389, 24); }
        public static string LoadString465() { return CachedStrings[465] ?? DecodeAndCache(465, 9413, 19); }
        public static string LoadString466() { return CachedStrings[466] ?? DecodeAndCache(466, 9432, 8); }
        public static string LoadString467() { return CachedStrings[467] ?? DecodeAndCache(467, 9440, 12); }
        public static string LoadString468() { return CachedStrings[468] ?? DecodeAndCache(468, 9452, 33); }
        public static string LoadString469() { return CachedStrings[469] ?? DecodeAndCache(469, 9485, 10); }
        /// <summary>
        /// Between 470 and 498, length 36 returns many times, with shorter entries between them.
        /// For example, 9495 + 36 = 9531 for 471, 9531 + 7 = 9538 for 472, and 9538 + 36 = 9574 for
        /// 473.
        /// </summary>
        public static string LoadString470() { return CachedStrings[470] ?? DecodeAndCache(470, 9495, 36); }
        public static string LoadString471() { return CachedStrings[471] ?? DecodeAndCache(471, 9531, 7); }
        public static string LoadString472() { return CachedStrings[472] ?? DecodeAndCache(472, 9538, 36); }
        public static string LoadString473() { return CachedStrings[473] ?? DecodeAndCache(473, 9574, 16); }
        public static string LoadString474() { return CachedStrings[474] ?? DecodeAndCache(474, 9590, 36); }
        public static string LoadString475() { return CachedStrings[475] ?? DecodeAndCache(475, 9626, 11); }
        public static string LoadString476() { return CachedStrings[476] ?? DecodeAndCache(476, 9637, 36); }
        public static string LoadString477() { return CachedStrings[477] ?? DecodeAndCache(477, 9673, 11); }
        public static string LoadString478() { return CachedStrings[478] ?? DecodeAndCache(478, 9684, 36); }
        public static string LoadString479() { return CachedStrings[479] ?? DecodeAndCache(479, 9720, 8); }
        public static string LoadString480() { return CachedStrings[480] ?? DecodeAndCache(480, 9728, 36); }
        public static string LoadString481() { return CachedStrings[481] ?? DecodeAndCache(481, 9764, 7); }
        public static string LoadString482() { return CachedStrings[482] ?? DecodeAndCache(482, 9771, 10); }
        public static string LoadString483() { return CachedStrings[483] ?? DecodeAndCache(483, 9781, 36); }
        public static string LoadString484() { return CachedStrings[484] ?? DecodeAndCache(484, 9817, 8); }
        public static string LoadString485() { return CachedStrings[485] ?? DecodeAndCache(485, 9825, 36); }
        public static string LoadString486() { return CachedStrings[486] ?? DecodeAndCache(486, 9861, 7); }
        public static string LoadString487() { return CachedStrings[487] ?? DecodeAndCache(487, 9868, 36); }
        public static string LoadString488() { return CachedStrings[488] ?? DecodeAndCache(488, 9904, 3); }
        public static string LoadString489() { return CachedStrings[489] ?? DecodeAndCache(489, 9907, 13); }
        public static string LoadString490() { return CachedStrings[490] ?? DecodeAndCache(490, 9920, 36); }
        public static string LoadString491() { return CachedStrings[491] ?? DecodeAndCache(491, 9956, 8); }
        public static string LoadString492() { return CachedStrings[492] ?? DecodeAndCache(492, 9964, 36); }
        /// <summary>
        /// Crossing 10000 changes nothing in the pattern. 9964 + 36 = 10000 comes from
        /// LoadString492, and 10000 + 13 = 10013 is the start of LoadString494.
        /// </summary>
        public static string LoadString493() { return CachedStrings[493] ?? DecodeAndCache(493, 10000, 13); }
        public static string LoadString494() { return CachedStrings[494] ?? DecodeAndCache(494, 10013, 36); }
        public static string LoadString495() { return CachedStrings[495] ?? DecodeAndCache(495, 10049, 10); }
        public static string LoadString496() { return CachedStrings[496] ?? DecodeAndCache(496, 10059, 36); }
        public static string LoadString497() { return CachedStrings[497] ?? DecodeAndCache(497, 10095, 19); }
        public static string LoadString498() { return CachedStrings[498] ?? DecodeAndCache(498, 10114, 36); }
        /// <summary>
        /// Two equal short ranges sit next to each other: 10150 + 5 = 10155 for LoadString500, and
        /// 10155 + 5 = 10160 for LoadString501.
        /// </summary>
        public static string LoadString499() { return CachedStrings[499] ?? DecodeAndCache(499, 10150, 5); }
        public static string LoadString500() { return CachedStrings[500] ?? DecodeAndCache(500, 10155, 5); }
        public static string LoadString501() { return CachedStrings[501] ?? DecodeAndCache(501, 10160, 23); }
        public static string LoadString502() { return CachedStrings[502] ?? DecodeAndCache(502, 10183, 24); }
        public static string LoadString503() { return CachedStrings[503] ?? DecodeAndCache(503, 10207, 24); }
        public static string LoadString504() { return CachedStrings[504] ?? DecodeAndCache(504, 10231, 7); }
        public static string LoadString505() { return CachedStrings[505] ?? DecodeAndCache(505, 10238, 17); }
        public static string LoadString506() { return CachedStrings[506] ?? DecodeAndCache(506, 10255, 14); }
        public static string LoadString507() { return CachedStrings[507] ?? DecodeAndCache(507, 10269, 28); }
        public static string LoadString508() { return CachedStrings[508] ?? DecodeAndCache(508, 10297, 27); }
        public static string LoadString509() { return CachedStrings[509] ?? DecodeAndCache(509, 10324, 25); }
        public static string LoadString510() { return CachedStrings[510] ?? DecodeAndCache(510, 10349, 27); }
        public static string LoadString511() { return CachedStrings[511] ?? DecodeAndCache(511, 10376, 27); }
        public static string LoadString512() { return CachedStrings[512] ?? DecodeAndCache(512, 10403, 26); }
        public static string LoadString513() { return CachedStrings[513] ?? DecodeAndCache(513, 10429, 26); }
        public static string LoadString514() { return CachedStrings[514] ?? DecodeAndCache(514, 10455, 24); }
        public static string LoadString515() { return CachedStrings[515] ?? DecodeAndCache(515, 10479, 24); }
        /// <summary>
        /// 10503 + 29 = 10532 is the start of LoadString517. Across this run of lengths between 22
        /// and 29, each start is still the previous start plus the previous length, with no padding
        /// between entries.
        /// </summary>
        public static string LoadString516() { return CachedStrings[516] ?? DecodeAndCache(516, 10503, 29); }
        public static string LoadString517() { return CachedStrings[517] ?? DecodeAndCache(517, 10532, 25); }
        public static string LoadString518() { return CachedStrings[518] ?? DecodeAndCache(518, 10557, 24); }
        public static string LoadString519() { return CachedStrings[519] ?? DecodeAndCache(519, 10581, 26); }
        public static string LoadString520() { return CachedStrings[520] ?? DecodeAndCache(520, 10607, 26); }
        public static string LoadString521() { return CachedStrings[521] ?? DecodeAndCache(521, 10633, 22); }
        public static string LoadString522() { return CachedStrings[522] ?? DecodeAndCache(522, 10655, 18); }
        public static string LoadString523() { return CachedStrings[523] ?? DecodeAndCache(523, 10673, 21); }
        public static string LoadString524() { return CachedStrings[524] ?? DecodeAndCache(524, 10694, 20); }
        public static string LoadString525() { return CachedStrings[525] ?? DecodeAndCache(525, 10714, 15); }
        public static string LoadString526() { return CachedStrings[526] ?? DecodeAndCache(526, 10729, 3); }
        public static string LoadString527() { return CachedStrings[527] ?? DecodeAndCache(527, 10732, 5); }
        public static string LoadString528() { return CachedStrings[528] ?? DecodeAndCache(528, 10737, 10); }
        public static string LoadString529() { return CachedStrings[529] ?? DecodeAndCache(529, 10747, 28); }
        public static string LoadString530() { return CachedStrings[530] ?? DecodeAndCache(530, 10775, 28); }
        public static string LoadString531() { return CachedStrings[531] ?? DecodeAndCache(531, 10803, 5); }
        public static string LoadString532() { return CachedStrings[532] ?? DecodeAndCache(532, 10808, 22); }
        public static string LoadString533() { return CachedStrings[533] ?? DecodeAndCache(533, 10830, 9); }
        /// <summary>
        /// 10839 + 99 = 10938 is the start of LoadString535. A long range gets no special handling
        /// in this line; only the third argument differs.
        /// </summary>
        public static string LoadString534() { return CachedStrings[534] ?? DecodeAndCache(534, 10839, 99); }
        public static string LoadString535() { return CachedStrings[535] ?? DecodeAndCache(535, 10938, 15); }
        public static string LoadString536() { return CachedStrings[536] ?? DecodeAndCache(536, 10953, 21); }
        public static string LoadString537() { return CachedStrings[537] ?? DecodeAndCache(537, 10974, 20); }
        public static string LoadString538() { return CachedStrings[538] ?? DecodeAndCache(538, 10994, 22); }
        public static string LoadString539() { return CachedStrings[539] ?? DecodeAndCache(539, 11016, 16); }
        public static string LoadString540() { return CachedStrings[540] ?? DecodeAndCache(540, 11032, 5); }
        public static string LoadString541() { return CachedStrings[541] ?? DecodeAndCache(541, 11037, 7); }
        public static string LoadString542() { return CachedStrings[542] ?? DecodeAndCache(542, 11044, 7); }
        public static string LoadString543() { return CachedStrings[543] ?? DecodeAndCache(543, 11051, 4); }
        public static string LoadString544() { return CachedStrings[544] ?? DecodeAndCache(544, 11055, 5); }
        public static string LoadString545() { return CachedStrings[545] ?? DecodeAndCache(545, 11060, 18); }
        public static string LoadString546() { return CachedStrings[546] ?? DecodeAndCache(546, 11078, 8); }
        /// <summary>
        /// This is the longest range so far in the block: 11086 + 107 = 11193, the start of
        /// LoadString548.
        /// </summary>
        public static string LoadString547() { return CachedStrings[547] ?? DecodeAndCache(547, 11086, 107); }
        public static string LoadString548() { return CachedStrings[548] ?? DecodeAndCache(548, 11193, 23); }
        public static string LoadString549() { return CachedStrings[549] ?? DecodeAndCache(549, 11216, 4); }
        public static string LoadString550() { return CachedStrings[550] ?? DecodeAndCache(550, 11220, 7); }
        public static string LoadString551() { return CachedStrings[551] ?? DecodeAndCache(551, 11227, 12); }
        public static string LoadString552() { return CachedStrings[552] ?? DecodeAndCache(552, 11239, 13); }
        public static string LoadString553() { return CachedStrings[553] ?? DecodeAndCache(553, 11252, 9); }
        public static string LoadString554() { return CachedStrings[554] ?? DecodeAndCache(554, 11261, 10); }
        public static string LoadString555() { return CachedStrings[555] ?? DecodeAndCache(555, 11271, 14); }
        public static string LoadString556() { return CachedStrings[556] ?? DecodeAndCache(556, 11285, 20); }
        public static string LoadString557() { return CachedStrings[557] ?? DecodeAndCache(557, 11305, 21); }
        /// <summary>
        /// Entries 558 through 562 all have length 13, so their starts step by 13: 11326, 11339,
        /// 11352, 11365, 11378. The run ends at 11391, where LoadString563 starts.
        /// </summary>
        public static string LoadString558() { return CachedStrings[558] ?? DecodeAndCache(558, 11326, 13); }
        public static string LoadString559() { return CachedStrings[559] ?? DecodeAndCache(559, 11339, 13); }
        public static string LoadString560() { return CachedStrings[560] ?? DecodeAndCache(560, 11352, 13); }
        public static string LoadString561() { return CachedStrings[561] ?? DecodeAndCache(561, 11365, 13); }
        public static string LoadString562() { return CachedStrings[562] ?? DecodeAndCache(562, 11378, 13); }
        /// <summary>
        /// Entries 563, 564 and 565 each take 5, giving starts 11391, 11396 and 11401.
        /// LoadString566 then starts at 11406.
        /// </summary>
        public static string LoadString563() { return CachedStrings[563] ?? DecodeAndCache(563, 11391, 5); }
        public static string LoadString564() { return CachedStrings[564] ?? DecodeAndCache(564, 11396, 5); }
        public static string LoadString565() { return CachedStrings[565] ?? DecodeAndCache(565, 11401, 5); }
        public static string LoadString566() { return CachedStrings[566] ?? DecodeAndCache(566, 11406, 16); }
        public static string LoadString567() { return CachedStrings[567] ?? DecodeAndCache(567, 11422, 11); }
        /// <summary>
        /// Entries 568 through 575 are eight accessors of length 12 each. 11433 + 8 × 12 = 11529,
        /// which is the start of LoadString576.
        /// </summary>
        public static string LoadString568() { return CachedStrings[568] ?? DecodeAndCache(568, 11433, 12); }
        public static string LoadString569() { return CachedStrings[569] ?? DecodeAndCache(569, 11445, 12); }
        public static string LoadString570() { return CachedStrings[570] ?? DecodeAndCache(570, 11457, 12); }
        public static string LoadString571() { return CachedStrings[571] ?? DecodeAndCache(571, 11469, 12); }
        public static string LoadString572() { return CachedStrings[572] ?? DecodeAndCache(572, 11481, 12); }
        public static string LoadString573() { return CachedStrings[573] ?? DecodeAndCache(573, 11493, 12); }
        public static string LoadString574() { return CachedStrings[574] ?? DecodeAndCache(574, 11505, 12); }
        public static string LoadString575() { return CachedStrings[575] ?? DecodeAndCache(575, 11517, 12); }
        public static string LoadString576() { return CachedStrings[576] ?? DecodeAndCache(576, 11529, 14); }
        public static string LoadString577() { return CachedStrings[577] ?? DecodeAndCache(577, 11543, 8); }
        public static string LoadString578() { return CachedStrings[578] ?? DecodeAndCache(578, 11551, 8); }
        public static string LoadString579() { return CachedStrings[579] ?? DecodeAndCache(579, 11559, 7); }
        public static string LoadString580() { return CachedStrings[580] ?? DecodeAndCache(580, 11566, 23); }
        public static string LoadString581() { return CachedStrings[581] ?? DecodeAndCache(581, 11589, 21); }
        public static string LoadString582() { return CachedStrings[582] ?? DecodeAndCache(582, 11610, 8); }
        public static string LoadString583() { return CachedStrings[583] ?? DecodeAndCache(583, 11618, 7); }
        public static string LoadString584() { return CachedStrings[584] ?? DecodeAndCache(584, 11625, 9); }
        public static string LoadString585() { return CachedStrings[585] ?? DecodeAndCache(585, 11634, 7); }
        /// <summary>
        /// Entries 586 through 589 are four consecutive length-1 ranges at 11641, 11642, 11643 and
        /// 11644. LoadString590 then starts at 11645.
        /// </summary>
        public static string LoadString586() { return CachedStrings[586] ?? DecodeAndCache(586, 11641, 1); }
        public static string LoadString587() { return CachedStrings[587] ?? DecodeAndCache(587, 11642, 1); }
        public static string LoadString588() { return CachedStrings[588] ?? DecodeAndCache(588, 11643, 1); }
        public static string LoadString589() { return CachedStrings[589] ?? DecodeAndCache(589, 11644, 1); }
        public static string LoadString590() { return CachedStrings[590] ?? DecodeAndCache(590, 11645, 20); }
        public static string LoadString591() { return CachedStrings[591] ?? DecodeAndCache(591, 11665, 6); }
        public static string LoadString592() { return CachedStrings[592] ?? DecodeAndCache(592, 11671, 24); }
        public static string LoadString593() { return CachedStrings[593] ?? DecodeAndCache(593, 11695, 12); }
        public static string LoadString594() { return CachedStrings[594] ?? DecodeAndCache(594, 11707, 11); }
        public static string LoadString595() { return CachedStrings[595] ?? DecodeAndCache(595, 11718, 7); }
        public static string LoadString596() { return CachedStrings[596] ?? DecodeAndCache(596, 11725, 19); }
        public static string LoadString597() { return CachedStrings[597] ?? DecodeAndCache(597, 11744, 13); }
        /// <summary>
        /// Entries 598, 599 and 600 each take 17: 11757, 11774, 11791, then 11808 for
        /// LoadString601.
        /// </summary>
        public static string LoadString598() { return CachedStrings[598] ?? DecodeAndCache(598, 11757, 17); }
        public static string LoadString599() { return CachedStrings[599] ?? DecodeAndCache(599, 11774, 17); }
        public static string LoadString600() { return CachedStrings[600] ?? DecodeAndCache(600, 11791, 17); }
        public static string LoadString601() { return CachedStrings[601] ?? DecodeAndCache(601, 11808, 5); }
        public static string LoadString602() { return CachedStrings[602] ?? DecodeAndCache(602, 11813, 20); }
        public static string LoadString603() { return CachedStrings[603] ?? DecodeAndCache(603, 11833, 22); }
        public static string LoadString604() { return CachedStrings[604] ?? DecodeAndCache(604, 11855, 12); }
        /// <summary>
        /// Entries 605, 606 and 607 each take 21: 11867, 11888, 11909, then 11930 for
        /// LoadString608.
        /// </summary>
        public static string LoadString605() { return CachedStrings[605] ?? DecodeAndCache(605, 11867, 21); }
        public static string LoadString606() { return CachedStrings[606] ?? DecodeAndCache(606, 11888, 21); }
        public static string LoadString607() { return CachedStrings[607] ?? DecodeAndCache(607, 11909, 21); }
        public static string LoadString608() { return CachedStrings[608] ?? DecodeAndCache(608, 11930, 12); }
        public static string LoadString609() { return CachedStrings[609] ?? DecodeAndCache(609, 11942, 16); }
        public static string LoadString610() { return CachedStrings[610] ?? DecodeAndCache(610, 11958, 18); }
        public static string LoadString611() { return CachedStrings[611] ?? DecodeAndCache(611, 11976, 9); }
        public static string LoadString612() { return CachedStrings[612] ?? DecodeAndCache(612, 11985, 9); }
        public static string LoadString613() { return CachedStrings[613] ?? DecodeAndCache(613, 11994, 24); }
        public static string LoadString614() { return CachedStrings[614] ?? DecodeAndCache(614, 12018, 18); }
        public static string LoadString615() { return CachedStrings[615] ?? DecodeAndCache(615, 12036, 5); }
        public static string LoadString616() { return CachedStrings[616] ?? DecodeAndCache(616, 12041, 20); }
        public static string LoadString617() { return CachedStrings[617] ?? DecodeAndCache(617, 12061, 24); }
        public static string LoadString618() { return CachedStrings[618] ?? DecodeAndCache(618, 12085, 9); }
        public static string LoadString619() { return CachedStrings[619] ?? DecodeAndCache(619, 12094, 18); }
        public static string LoadString620() { return CachedStrings[620] ?? DecodeAndCache(620, 12112, 12); }
        public static string LoadString621() { return CachedStrings[621] ?? DecodeAndCache(621, 12124, 8); }
        public static string LoadString622() { return CachedStrings[622] ?? DecodeAndCache(622, 12132, 3); }
        public static string LoadString623() { return CachedStrings[623] ?? DecodeAndCache(623, 12135, 7); }
        public static string LoadString624() { return CachedStrings[624] ?? DecodeAndCache(624, 12142, 8); }
        public static string LoadString625() { return CachedStrings[625] ?? DecodeAndCache(625, 12150, 33); }
        public static string LoadString626() { return CachedStrings[626] ?? DecodeAndCache(626, 12183, 11); }
        public static string LoadString627() { return CachedStrings[627] ?? DecodeAndCache(627, 12194, 23); }
        public static string LoadString628() { return CachedStrings[628] ?? DecodeAndCache(628, 12217, 18); }
        public static string LoadString629() { return CachedStrings[629] ?? DecodeAndCache(629, 12235, 10); }
        public static string LoadString630() { return CachedStrings[630] ?? DecodeAndCache(630, 12245, 12); }
        public static string LoadString631() { return CachedStrings[631] ?? DecodeAndCache(631, 12257, 5); }
        public static string LoadString632() { return CachedStrings[632] ?? DecodeAndCache(632, 12262, 10); }
        public static string LoadString633() { return CachedStrings[633] ?? DecodeAndCache(633, 12272, 8); }
        public static string LoadString634() { return CachedStrings[634] ?? DecodeAndCache(634, 12280, 13); }
        public static string LoadString635() { return CachedStrings[635] ?? DecodeAndCache(635, 12293, 4); }
        /// <summary>
        /// 12297 + 34 = 12331 is the start of LoadString637. A change to any length at or before
        /// this entry would also move this entry's start.
        /// </summary>
        public static string LoadString636() { return CachedStrings[636] ?? DecodeAndCache(636, 12297, 34); }
        public static string LoadString637() { return CachedStrings[637] ?? DecodeAndCache(637, 12331, 4); }
        public static string LoadString638() { return CachedStrings[638] ?? DecodeAndCache(638, 12335, 13); }
        public static string LoadString639() { return CachedStrings[639] ?? DecodeAndCache(639, 12348, 5); }
        public static string LoadString640() { return CachedStrings[640] ?? DecodeAndCache(640, 12353, 16); }
        public static string LoadString641() { return CachedStrings[641] ?? DecodeAndCache(641, 12369, 21); }
        /// <summary>
        /// Entries 642, 643 and 644 each take 15: 12390, 12405, 12420, then 12435 for
        /// LoadString645.
        /// </summary>
        public static string LoadString642() { return CachedStrings[642] ?? DecodeAndCache(642, 12390, 15); }
        public static string LoadString643() { return CachedStrings[643] ?? DecodeAndCache(643, 12405, 15); }
        public static string LoadString644() { return CachedStrings[644] ?? DecodeAndCache(644, 12420, 15); }
        public static string LoadString645() { return CachedStrings[645] ?? DecodeAndCache(645, 12435, 4); }
        public static string LoadString646() { return CachedStrings[646] ?? DecodeAndCache(646, 12439, 19); }
        public static string LoadString647() { return CachedStrings[647] ?? DecodeAndCache(647, 12458, 24); }
        public static string LoadString648() { return CachedStrings[648] ?? DecodeAndCache(648, 12482, 15); }
        public static string LoadString649() { return CachedStrings[649] ?? DecodeAndCache(649, 12497, 20); }
        public static string LoadString650() { return CachedStrings[650] ?? DecodeAndCache(650, 12517, 16); }
        public static string LoadString651() { return CachedStrings[651] ?? DecodeAndCache(651, 12533, 14); }
        public static string LoadString652() { return CachedStrings[652] ?? DecodeAndCache(652, 12547, 30); }
        public static string LoadString653() { return CachedStrings[653] ?? DecodeAndCache(653, 12577, 14); }
        public static string LoadString654() { return CachedStrings[654] ?? DecodeAndCache(654, 12591, 23); }
        public static string LoadString655() { return CachedStrings[655] ?? DecodeAndCache(655, 12614, 12); }
        public static string LoadString656() { return CachedStrings[656] ?? DecodeAndCache(656, 12626, 11); }
        public static string LoadString657() { return CachedStrings[657] ?? DecodeAndCache(657, 12637, 19); }
        public static string LoadString658() { return CachedStrings[658] ?? DecodeAndCache(658, 12656, 22); }
        public static string LoadString659() { return CachedStrings[659] ?? DecodeAndCache(659, 12678, 8); }
        public static string LoadString660() { return CachedStrings[660] ?? DecodeAndCache(660, 12686, 5); }
        public static string LoadString661() { return CachedStrings[661] ?? DecodeAndCache(661, 12691, 21); }
        public static string LoadString662() { return CachedStrings[662] ?? DecodeAndCache(662, 12712, 15); }
        public static string LoadString663() { return CachedStrings[663] ?? DecodeAndCache(663, 12727, 9); }
        public static string LoadString664() { return CachedStrings[664] ?? DecodeAndCache(664, 12736, 15); }
        public static string LoadString665() { return CachedStrings[665] ?? DecodeAndCache(665, 12751, 20); }
        public static string LoadString666() { return CachedStrings[666] ?? DecodeAndCache(666, 12771, 10); }
        public static string LoadString667() { return CachedStrings[667] ?? DecodeAndCache(667, 12781, 11); }
        public static string LoadString668() { return CachedStrings[668] ?? DecodeAndCache(668, 12792, 11); }
        public static string LoadString669() { return CachedStrings[669] ?? DecodeAndCache(669, 12803, 19); }
        /// <summary>
        /// This is the longest range in the block: 12822 + 120 = 12942, the start of LoadString671.
        /// </summary>
        public static string LoadString670() { return CachedStrings[670] ?? DecodeAndCache(670, 12822, 120); }
        public static string LoadString671() { return CachedStrings[671] ?? DecodeAndCache(671, 12942, 11); }
        public static string LoadString672() { return CachedStrings[672] ?? DecodeAndCache(672, 12953, 26); }
        public static string LoadString673() { return CachedStrings[673] ?? DecodeAndCache(673, 12979, 49); }
        public static string LoadString674() { return CachedStrings[674] ?? DecodeAndCache(674, 13028, 11); }
        public static string LoadString675() { return CachedStrings[675] ?? DecodeAndCache(675, 13039, 34); }
        /// <summary>
        /// From LoadString676 on, entries come in pairs where the second length is the first plus
        /// 23, such as 22 and 45, 24 and 47, or 21 and 44. Each call still passes its own
        /// independent start and length, and nothing in these lines depends on the pairing.
        /// </summary>
        public static string LoadString676() { return CachedStrings[676] ?? DecodeAndCache(676, 13073, 22); }
        public static string LoadString677() { return CachedStrings[677] ?? DecodeAndCache(677, 13095, 45); }
        public static string LoadString678() { return CachedStrings[678] ?? DecodeAndCache(678, 13140, 22); }
        public static string LoadString679() { return CachedStrings[679] ?? DecodeAndCache(679, 13162, 45); }
        public static string LoadString680() { return CachedStrings[680] ?? DecodeAndCache(680, 13207, 24); }
        public static string LoadString681() { return CachedStrings[681] ?? DecodeAndCache(681, 13231, 47); }
        public static string LoadString682() { return CachedStrings[682] ?? DecodeAndCache(682, 13278, 21); }
        public static string LoadString683() { return CachedStrings[683] ?? DecodeAndCache(683, 13299, 44); }
        public static string LoadString684() { return CachedStrings[684] ?? DecodeAndCache(684, 13343, 35); }
        /// <summary>
        /// 13378 + 58 = 13436 is the start of LoadString686. The pairing continues here, with 35
        /// for 684 and 58 for 685.
        /// </summary>
        public static string LoadString685() { return CachedStrings[685] ?? DecodeAndCache(685, 13378, 58); }
        public static string LoadString686() { return CachedStrings[686] ?? DecodeAndCache(686, 13436, 41); }
        public static string LoadString687() { return CachedStrings[687] ?? DecodeAndCache(687, 13477, 64); }
        public static string LoadString688() { return CachedStrings[688] ?? DecodeAndCache(688, 13541, 38); }
        public static string LoadString689() { return CachedStrings[689] ?? DecodeAndCache(689, 13579, 61); }
        public static string LoadString690() { return CachedStrings[690] ?? DecodeAndCache(690, 13640, 36); }
        public static string LoadString691() { return CachedStrings[691] ?? DecodeAndCache(691, 13676, 59); }
        public static string LoadString692() { return CachedStrings[692] ?? DecodeAndCache(692, 13735, 35); }
        public static string LoadString693() { return CachedStrings[693] ?? DecodeAndCache(693, 13770, 58); }
        public static string LoadString694() { return CachedStrings[694] ?? DecodeAndCache(694, 13828, 23); }
        public static string LoadString695() { return CachedStrings[695] ?? DecodeAndCache(695, 13851, 46); }
        public static string LoadString696() { return CachedStrings[696] ?? DecodeAndCache(696, 13897, 21); }
        public static string LoadString697() { return CachedStrings[697] ?? DecodeAndCache(697, 13918, 44); }
        public static string LoadString698() { return CachedStrings[698] ?? DecodeAndCache(698, 13962, 33); }
        public static string LoadString699() { return CachedStrings[699] ?? DecodeAndCache(699, 13995, 56); }
        public static string LoadString700() { return CachedStrings[700] ?? DecodeAndCache(700, 14051, 29); }
        public static string LoadString701() { return CachedStrings[701] ?? DecodeAndCache(701, 14080, 52); }
        public static string LoadString702() { return CachedStrings[702] ?? DecodeAndCache(702, 14132, 40); }
        /// <summary>
        /// 14172 + 63 = 14235 is the start of LoadString704, which is the pair 702 and 703 with
        /// lengths 40 and 63.
        /// </summary>
        public static string LoadString703() { return CachedStrings[703] ?? DecodeAndCache(703, 14172, 63); }
        public static string LoadString704() { return CachedStrings[704] ?? DecodeAndCache(704, 14235, 17); }
        public static string LoadString705() { return CachedStrings[705] ?? DecodeAndCache(705, 14252, 40); }
        public static string LoadString706() { return CachedStrings[706] ?? DecodeAndCache(706, 14292, 29); }
        public static string LoadString707() { return CachedStrings[707] ?? DecodeAndCache(707, 14321, 52); }
        /// <summary>
        /// This is the last range in the block: 14373 + 18 = 14391 is the furthest point these
        /// accessors cover. CachedStrings must accept subscript 708. For an array, that means at
        /// least 709 elements; otherwise this call throws before DecodeAndCache is ever reached.
        /// </summary>
        public static string LoadString708() { return CachedStrings[708] ?? DecodeAndCache(708, 14373, 18); }
    }
}
