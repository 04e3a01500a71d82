// This is an automatically generated class by Google2u. Do not modify this file
// as it will be overwritten with the next export. If you need to extend this class
// you should consider creating a partial class and adding your extensions there.

using UnityEngine;
using System;
using System.Collections.Generic;

namespace Google2u
{
/// <summary>
/// Common texts. GameData.GetMessage and LocalizeText read _TEXT_JP/_TEXT_US by id, FieldManager
/// reads _FIELD_TEXT_* of rows 0-9 (field names). 120-124 league names, 145-149 rate dialog,
/// 306-307 ending area/field name, 233 and 298-309 the ending fairy texts (EndingData), 280-287
/// the tutorial fairy texts (TutorialData). The project holds no Japanese for these, so the JP
/// columns carry the English text.
/// </summary>
public sealed class TextList : IGoogle2uDB
{
	public string[] rowNames = {"DATA0","DATA1","DATA2","DATA3","DATA4","DATA5","DATA6","DATA7","DATA8","DATA9","DATA10","DATA11","DATA12","DATA13","DATA14","DATA15","DATA16","DATA17","DATA18","DATA19","DATA20","DATA21","DATA22","DATA23","DATA24","DATA25","DATA26","DATA27","DATA28","DATA29","DATA30","DATA31","DATA32","DATA33","DATA34","DATA35","DATA36","DATA37","DATA38","DATA39","DATA40","DATA41","DATA42","DATA43","DATA44","DATA45","DATA46","DATA47","DATA48","DATA49","DATA50","DATA51","DATA52","DATA53","DATA54","DATA55","DATA56","DATA57","DATA58","DATA59","DATA60","DATA61","DATA62","DATA63","DATA64","DATA65","DATA66","DATA67","DATA68","DATA69","DATA70","DATA71","DATA72","DATA73","DATA74","DATA75","DATA76","DATA77","DATA78","DATA79","DATA80","DATA81","DATA82","DATA83","DATA84","DATA85","DATA86","DATA87","DATA88","DATA89","DATA90","DATA91","DATA92","DATA93","DATA94","DATA95","DATA96","DATA97","DATA98","DATA99","DATA100","DATA101","DATA102","DATA103","DATA104","DATA105","DATA106","DATA107","DATA108","DATA109","DATA110","DATA111","DATA112","DATA113","DATA114","DATA115","DATA116","DATA117","DATA118","DATA119","DATA120","DATA121","DATA122","DATA123","DATA124","DATA125","DATA126","DATA127","DATA128","DATA129","DATA130","DATA131","DATA132","DATA133","DATA134","DATA135","DATA136","DATA137","DATA138","DATA139","DATA140","DATA141","DATA142","DATA143","DATA144","DATA145","DATA146","DATA147","DATA148","DATA149","DATA150","DATA151","DATA152","DATA153","DATA154","DATA155","DATA156","DATA157","DATA158","DATA159","DATA160","DATA161","DATA162","DATA163","DATA164","DATA165","DATA166","DATA167","DATA168","DATA169","DATA170","DATA171","DATA172","DATA173","DATA174","DATA175","DATA176","DATA177","DATA178","DATA179","DATA180","DATA181","DATA182","DATA183","DATA184","DATA185","DATA186","DATA187","DATA188","DATA189","DATA190","DATA191","DATA192","DATA193","DATA194","DATA195","DATA196","DATA197","DATA198","DATA199","DATA200","DATA201","DATA202","DATA203","DATA204","DATA205","DATA206","DATA207","DATA208","DATA209","DATA210","DATA211","DATA212","DATA213","DATA214","DATA215","DATA216","DATA217","DATA218","DATA219","DATA220","DATA221","DATA222","DATA223","DATA224","DATA225","DATA226","DATA227","DATA228","DATA229","DATA230","DATA231","DATA232","DATA233","DATA234","DATA235","DATA236","DATA237","DATA238","DATA239","DATA240","DATA241","DATA242","DATA243","DATA244","DATA245","DATA246","DATA247","DATA248","DATA249","DATA250","DATA251","DATA252","DATA253","DATA254","DATA255","DATA256","DATA257","DATA258","DATA259","DATA260","DATA261","DATA262","DATA263","DATA264","DATA265","DATA266","DATA267","DATA268","DATA269","DATA270","DATA271","DATA272","DATA273","DATA274","DATA275","DATA276","DATA277","DATA278","DATA279","DATA280","DATA281","DATA282","DATA283","DATA284","DATA285","DATA286","DATA287","DATA288","DATA289","DATA290","DATA291","DATA292","DATA293","DATA294","DATA295","DATA296","DATA297","DATA298","DATA299","DATA300","DATA301","DATA302","DATA303","DATA304","DATA305","DATA306","DATA307","DATA308","DATA309",};

	public List<TextListRow> Rows = new List<TextListRow>();

	public enum rowIds
	{
		DATA0 = 0,
		DATA1 = 1,
		DATA2 = 2,
		DATA3 = 3,
		DATA4 = 4,
		DATA5 = 5,
		DATA6 = 6,
		DATA7 = 7,
		DATA8 = 8,
		DATA9 = 9,
		DATA10 = 10,
		DATA11 = 11,
		DATA12 = 12,
		DATA13 = 13,
		DATA14 = 14,
		DATA15 = 15,
		DATA16 = 16,
		DATA17 = 17,
		DATA18 = 18,
		DATA19 = 19,
		DATA20 = 20,
		DATA21 = 21,
		DATA22 = 22,
		DATA23 = 23,
		DATA24 = 24,
		DATA25 = 25,
		DATA26 = 26,
		DATA27 = 27,
		DATA28 = 28,
		DATA29 = 29,
		DATA30 = 30,
		DATA31 = 31,
		DATA32 = 32,
		DATA33 = 33,
		DATA34 = 34,
		DATA35 = 35,
		DATA36 = 36,
		DATA37 = 37,
		DATA38 = 38,
		DATA39 = 39,
		DATA40 = 40,
		DATA41 = 41,
		DATA42 = 42,
		DATA43 = 43,
		DATA44 = 44,
		DATA45 = 45,
		DATA46 = 46,
		DATA47 = 47,
		DATA48 = 48,
		DATA49 = 49,
		DATA50 = 50,
		DATA51 = 51,
		DATA52 = 52,
		DATA53 = 53,
		DATA54 = 54,
		DATA55 = 55,
		DATA56 = 56,
		DATA57 = 57,
		DATA58 = 58,
		DATA59 = 59,
		DATA60 = 60,
		DATA61 = 61,
		DATA62 = 62,
		DATA63 = 63,
		DATA64 = 64,
		DATA65 = 65,
		DATA66 = 66,
		DATA67 = 67,
		DATA68 = 68,
		DATA69 = 69,
		DATA70 = 70,
		DATA71 = 71,
		DATA72 = 72,
		DATA73 = 73,
		DATA74 = 74,
		DATA75 = 75,
		DATA76 = 76,
		DATA77 = 77,
		DATA78 = 78,
		DATA79 = 79,
		DATA80 = 80,
		DATA81 = 81,
		DATA82 = 82,
		DATA83 = 83,
		DATA84 = 84,
		DATA85 = 85,
		DATA86 = 86,
		DATA87 = 87,
		DATA88 = 88,
		DATA89 = 89,
		DATA90 = 90,
		DATA91 = 91,
		DATA92 = 92,
		DATA93 = 93,
		DATA94 = 94,
		DATA95 = 95,
		DATA96 = 96,
		DATA97 = 97,
		DATA98 = 98,
		DATA99 = 99,
		DATA100 = 100,
		DATA101 = 101,
		DATA102 = 102,
		DATA103 = 103,
		DATA104 = 104,
		DATA105 = 105,
		DATA106 = 106,
		DATA107 = 107,
		DATA108 = 108,
		DATA109 = 109,
		DATA110 = 110,
		DATA111 = 111,
		DATA112 = 112,
		DATA113 = 113,
		DATA114 = 114,
		DATA115 = 115,
		DATA116 = 116,
		DATA117 = 117,
		DATA118 = 118,
		DATA119 = 119,
		DATA120 = 120,
		DATA121 = 121,
		DATA122 = 122,
		DATA123 = 123,
		DATA124 = 124,
		DATA125 = 125,
		DATA126 = 126,
		DATA127 = 127,
		DATA128 = 128,
		DATA129 = 129,
		DATA130 = 130,
		DATA131 = 131,
		DATA132 = 132,
		DATA133 = 133,
		DATA134 = 134,
		DATA135 = 135,
		DATA136 = 136,
		DATA137 = 137,
		DATA138 = 138,
		DATA139 = 139,
		DATA140 = 140,
		DATA141 = 141,
		DATA142 = 142,
		DATA143 = 143,
		DATA144 = 144,
		DATA145 = 145,
		DATA146 = 146,
		DATA147 = 147,
		DATA148 = 148,
		DATA149 = 149,
		DATA150 = 150,
		DATA151 = 151,
		DATA152 = 152,
		DATA153 = 153,
		DATA154 = 154,
		DATA155 = 155,
		DATA156 = 156,
		DATA157 = 157,
		DATA158 = 158,
		DATA159 = 159,
		DATA160 = 160,
		DATA161 = 161,
		DATA162 = 162,
		DATA163 = 163,
		DATA164 = 164,
		DATA165 = 165,
		DATA166 = 166,
		DATA167 = 167,
		DATA168 = 168,
		DATA169 = 169,
		DATA170 = 170,
		DATA171 = 171,
		DATA172 = 172,
		DATA173 = 173,
		DATA174 = 174,
		DATA175 = 175,
		DATA176 = 176,
		DATA177 = 177,
		DATA178 = 178,
		DATA179 = 179,
		DATA180 = 180,
		DATA181 = 181,
		DATA182 = 182,
		DATA183 = 183,
		DATA184 = 184,
		DATA185 = 185,
		DATA186 = 186,
		DATA187 = 187,
		DATA188 = 188,
		DATA189 = 189,
		DATA190 = 190,
		DATA191 = 191,
		DATA192 = 192,
		DATA193 = 193,
		DATA194 = 194,
		DATA195 = 195,
		DATA196 = 196,
		DATA197 = 197,
		DATA198 = 198,
		DATA199 = 199,
		DATA200 = 200,
		DATA201 = 201,
		DATA202 = 202,
		DATA203 = 203,
		DATA204 = 204,
		DATA205 = 205,
		DATA206 = 206,
		DATA207 = 207,
		DATA208 = 208,
		DATA209 = 209,
		DATA210 = 210,
		DATA211 = 211,
		DATA212 = 212,
		DATA213 = 213,
		DATA214 = 214,
		DATA215 = 215,
		DATA216 = 216,
		DATA217 = 217,
		DATA218 = 218,
		DATA219 = 219,
		DATA220 = 220,
		DATA221 = 221,
		DATA222 = 222,
		DATA223 = 223,
		DATA224 = 224,
		DATA225 = 225,
		DATA226 = 226,
		DATA227 = 227,
		DATA228 = 228,
		DATA229 = 229,
		DATA230 = 230,
		DATA231 = 231,
		DATA232 = 232,
		DATA233 = 233,
		DATA234 = 234,
		DATA235 = 235,
		DATA236 = 236,
		DATA237 = 237,
		DATA238 = 238,
		DATA239 = 239,
		DATA240 = 240,
		DATA241 = 241,
		DATA242 = 242,
		DATA243 = 243,
		DATA244 = 244,
		DATA245 = 245,
		DATA246 = 246,
		DATA247 = 247,
		DATA248 = 248,
		DATA249 = 249,
		DATA250 = 250,
		DATA251 = 251,
		DATA252 = 252,
		DATA253 = 253,
		DATA254 = 254,
		DATA255 = 255,
		DATA256 = 256,
		DATA257 = 257,
		DATA258 = 258,
		DATA259 = 259,
		DATA260 = 260,
		DATA261 = 261,
		DATA262 = 262,
		DATA263 = 263,
		DATA264 = 264,
		DATA265 = 265,
		DATA266 = 266,
		DATA267 = 267,
		DATA268 = 268,
		DATA269 = 269,
		DATA270 = 270,
		DATA271 = 271,
		DATA272 = 272,
		DATA273 = 273,
		DATA274 = 274,
		DATA275 = 275,
		DATA276 = 276,
		DATA277 = 277,
		DATA278 = 278,
		DATA279 = 279,
		DATA280 = 280,
		DATA281 = 281,
		DATA282 = 282,
		DATA283 = 283,
		DATA284 = 284,
		DATA285 = 285,
		DATA286 = 286,
		DATA287 = 287,
		DATA288 = 288,
		DATA289 = 289,
		DATA290 = 290,
		DATA291 = 291,
		DATA292 = 292,
		DATA293 = 293,
		DATA294 = 294,
		DATA295 = 295,
		DATA296 = 296,
		DATA297 = 297,
		DATA298 = 298,
		DATA299 = 299,
		DATA300 = 300,
		DATA301 = 301,
		DATA302 = 302,
		DATA303 = 303,
		DATA304 = 304,
		DATA305 = 305,
		DATA306 = 306,
		DATA307 = 307,
		DATA308 = 308,
		DATA309 = 309,
	}
	
	private TextList()
	{
		Rows.Add(new TextListRow("DATA0","","","Plains","Plains"));
		Rows.Add(new TextListRow("DATA1","","","Forest","Forest"));
		Rows.Add(new TextListRow("DATA2","","","Desert","Desert"));
		Rows.Add(new TextListRow("DATA3","","","Swamp","Swamp"));
		Rows.Add(new TextListRow("DATA4","","","Ice Field","Ice Field"));
		Rows.Add(new TextListRow("DATA5","","","Temple","Temple"));
		Rows.Add(new TextListRow("DATA6","","","Graveyard","Graveyard"));
		Rows.Add(new TextListRow("DATA7","","","Dark Forest","Dark Forest"));
		Rows.Add(new TextListRow("DATA8","","","Lava Cave","Lava Cave"));
		Rows.Add(new TextListRow("DATA9","","","Last Temple","Last Temple"));
		Rows.Add(new TextListRow("DATA10","","","",""));
		Rows.Add(new TextListRow("DATA11","","","",""));
		Rows.Add(new TextListRow("DATA12","","","",""));
		Rows.Add(new TextListRow("DATA13","","","",""));
		Rows.Add(new TextListRow("DATA14","","","",""));
		Rows.Add(new TextListRow("DATA15","","","",""));
		Rows.Add(new TextListRow("DATA16","","","",""));
		Rows.Add(new TextListRow("DATA17","","","",""));
		Rows.Add(new TextListRow("DATA18","","","",""));
		Rows.Add(new TextListRow("DATA19","","","",""));
		Rows.Add(new TextListRow("DATA20","","","",""));
		Rows.Add(new TextListRow("DATA21","","","",""));
		Rows.Add(new TextListRow("DATA22","","","",""));
		Rows.Add(new TextListRow("DATA23","","","",""));
		Rows.Add(new TextListRow("DATA24","","","",""));
		Rows.Add(new TextListRow("DATA25","","","",""));
		Rows.Add(new TextListRow("DATA26","","","",""));
		Rows.Add(new TextListRow("DATA27","","","",""));
		Rows.Add(new TextListRow("DATA28","","","",""));
		Rows.Add(new TextListRow("DATA29","","","",""));
		Rows.Add(new TextListRow("DATA30","","","",""));
		Rows.Add(new TextListRow("DATA31","","","",""));
		Rows.Add(new TextListRow("DATA32","","","",""));
		Rows.Add(new TextListRow("DATA33","","","",""));
		Rows.Add(new TextListRow("DATA34","","","",""));
		Rows.Add(new TextListRow("DATA35","","","",""));
		Rows.Add(new TextListRow("DATA36","","","",""));
		Rows.Add(new TextListRow("DATA37","","","",""));
		Rows.Add(new TextListRow("DATA38","","","",""));
		Rows.Add(new TextListRow("DATA39","","","",""));
		Rows.Add(new TextListRow("DATA40","","","",""));
		Rows.Add(new TextListRow("DATA41","","","",""));
		Rows.Add(new TextListRow("DATA42","","","",""));
		Rows.Add(new TextListRow("DATA43","","","",""));
		Rows.Add(new TextListRow("DATA44","","","",""));
		Rows.Add(new TextListRow("DATA45","","","",""));
		Rows.Add(new TextListRow("DATA46","","","",""));
		Rows.Add(new TextListRow("DATA47","","","",""));
		Rows.Add(new TextListRow("DATA48","","","",""));
		Rows.Add(new TextListRow("DATA49","","","",""));
		Rows.Add(new TextListRow("DATA50","","","",""));
		Rows.Add(new TextListRow("DATA51","","","",""));
		Rows.Add(new TextListRow("DATA52","","","",""));
		Rows.Add(new TextListRow("DATA53","","","",""));
		Rows.Add(new TextListRow("DATA54","","","",""));
		Rows.Add(new TextListRow("DATA55","","","",""));
		Rows.Add(new TextListRow("DATA56","","","",""));
		Rows.Add(new TextListRow("DATA57","","","",""));
		Rows.Add(new TextListRow("DATA58","","","",""));
		Rows.Add(new TextListRow("DATA59","","","",""));
		Rows.Add(new TextListRow("DATA60","","","",""));
		Rows.Add(new TextListRow("DATA61","","","",""));
		Rows.Add(new TextListRow("DATA62","","","",""));
		Rows.Add(new TextListRow("DATA63","","","",""));
		Rows.Add(new TextListRow("DATA64","","","",""));
		Rows.Add(new TextListRow("DATA65","","","",""));
		Rows.Add(new TextListRow("DATA66","","","",""));
		Rows.Add(new TextListRow("DATA67","","","",""));
		Rows.Add(new TextListRow("DATA68","","","",""));
		Rows.Add(new TextListRow("DATA69","","","",""));
		Rows.Add(new TextListRow("DATA70","","","",""));
		Rows.Add(new TextListRow("DATA71","","","",""));
		Rows.Add(new TextListRow("DATA72","","","",""));
		Rows.Add(new TextListRow("DATA73","","","",""));
		Rows.Add(new TextListRow("DATA74","","","",""));
		Rows.Add(new TextListRow("DATA75","","","",""));
		Rows.Add(new TextListRow("DATA76","","","",""));
		Rows.Add(new TextListRow("DATA77","","","",""));
		Rows.Add(new TextListRow("DATA78","","","",""));
		Rows.Add(new TextListRow("DATA79","","","",""));
		Rows.Add(new TextListRow("DATA80","","","",""));
		Rows.Add(new TextListRow("DATA81","","","",""));
		Rows.Add(new TextListRow("DATA82","","","",""));
		Rows.Add(new TextListRow("DATA83","","","",""));
		Rows.Add(new TextListRow("DATA84","","","",""));
		Rows.Add(new TextListRow("DATA85","","","",""));
		Rows.Add(new TextListRow("DATA86","","","",""));
		Rows.Add(new TextListRow("DATA87","","","",""));
		Rows.Add(new TextListRow("DATA88","","","",""));
		Rows.Add(new TextListRow("DATA89","","","",""));
		Rows.Add(new TextListRow("DATA90","","","",""));
		Rows.Add(new TextListRow("DATA91","","","",""));
		Rows.Add(new TextListRow("DATA92","","","",""));
		Rows.Add(new TextListRow("DATA93","","","",""));
		Rows.Add(new TextListRow("DATA94","","","",""));
		Rows.Add(new TextListRow("DATA95","","","",""));
		Rows.Add(new TextListRow("DATA96","","","",""));
		Rows.Add(new TextListRow("DATA97","","","",""));
		Rows.Add(new TextListRow("DATA98","","","",""));
		Rows.Add(new TextListRow("DATA99","","","",""));
		Rows.Add(new TextListRow("DATA100","","","",""));
		Rows.Add(new TextListRow("DATA101","","","",""));
		Rows.Add(new TextListRow("DATA102","","","",""));
		Rows.Add(new TextListRow("DATA103","","","",""));
		Rows.Add(new TextListRow("DATA104","","","",""));
		Rows.Add(new TextListRow("DATA105","","","",""));
		Rows.Add(new TextListRow("DATA106","","","",""));
		Rows.Add(new TextListRow("DATA107","","","",""));
		Rows.Add(new TextListRow("DATA108","","","",""));
		Rows.Add(new TextListRow("DATA109","","","",""));
		Rows.Add(new TextListRow("DATA110","","","",""));
		Rows.Add(new TextListRow("DATA111","","","",""));
		Rows.Add(new TextListRow("DATA112","","","",""));
		Rows.Add(new TextListRow("DATA113","","","",""));
		Rows.Add(new TextListRow("DATA114","","","",""));
		Rows.Add(new TextListRow("DATA115","","","",""));
		Rows.Add(new TextListRow("DATA116","","","",""));
		Rows.Add(new TextListRow("DATA117","","","",""));
		Rows.Add(new TextListRow("DATA118","","","",""));
		Rows.Add(new TextListRow("DATA119","","","",""));
		Rows.Add(new TextListRow("DATA120","Bronze League","Bronze League","",""));
		Rows.Add(new TextListRow("DATA121","Silver League","Silver League","",""));
		Rows.Add(new TextListRow("DATA122","Gold League","Gold League","",""));
		Rows.Add(new TextListRow("DATA123","Diamond League","Diamond League","",""));
		Rows.Add(new TextListRow("DATA124","Master League","Master League","",""));
		Rows.Add(new TextListRow("DATA125","","","",""));
		Rows.Add(new TextListRow("DATA126","","","",""));
		Rows.Add(new TextListRow("DATA127","","","",""));
		Rows.Add(new TextListRow("DATA128","","","",""));
		Rows.Add(new TextListRow("DATA129","","","",""));
		Rows.Add(new TextListRow("DATA130","","","",""));
		Rows.Add(new TextListRow("DATA131","","","",""));
		Rows.Add(new TextListRow("DATA132","","","",""));
		Rows.Add(new TextListRow("DATA133","","","",""));
		Rows.Add(new TextListRow("DATA134","","","",""));
		Rows.Add(new TextListRow("DATA135","","","",""));
		Rows.Add(new TextListRow("DATA136","","","",""));
		Rows.Add(new TextListRow("DATA137","","","",""));
		Rows.Add(new TextListRow("DATA138","","","",""));
		Rows.Add(new TextListRow("DATA139","","","",""));
		Rows.Add(new TextListRow("DATA140","","","",""));
		Rows.Add(new TextListRow("DATA141","","","",""));
		Rows.Add(new TextListRow("DATA142","","","",""));
		Rows.Add(new TextListRow("DATA143","","","",""));
		Rows.Add(new TextListRow("DATA144","","","",""));
		Rows.Add(new TextListRow("DATA145","Rate this game","Rate this game","",""));
		Rows.Add(new TextListRow("DATA146","If you enjoy the game, please leave a review.","If you enjoy the game, please leave a review.","",""));
		Rows.Add(new TextListRow("DATA147","Rate now","Rate now","",""));
		Rows.Add(new TextListRow("DATA148","No, thanks","No, thanks","",""));
		Rows.Add(new TextListRow("DATA149","Later","Later","",""));
		Rows.Add(new TextListRow("DATA150","","","",""));
		Rows.Add(new TextListRow("DATA151","","","",""));
		Rows.Add(new TextListRow("DATA152","","","",""));
		Rows.Add(new TextListRow("DATA153","","","",""));
		Rows.Add(new TextListRow("DATA154","","","",""));
		Rows.Add(new TextListRow("DATA155","","","",""));
		Rows.Add(new TextListRow("DATA156","","","",""));
		Rows.Add(new TextListRow("DATA157","","","",""));
		Rows.Add(new TextListRow("DATA158","","","",""));
		Rows.Add(new TextListRow("DATA159","","","",""));
		Rows.Add(new TextListRow("DATA160","","","",""));
		Rows.Add(new TextListRow("DATA161","","","",""));
		Rows.Add(new TextListRow("DATA162","","","",""));
		Rows.Add(new TextListRow("DATA163","","","",""));
		Rows.Add(new TextListRow("DATA164","","","",""));
		Rows.Add(new TextListRow("DATA165","","","",""));
		Rows.Add(new TextListRow("DATA166","","","",""));
		Rows.Add(new TextListRow("DATA167","","","",""));
		Rows.Add(new TextListRow("DATA168","","","",""));
		Rows.Add(new TextListRow("DATA169","","","",""));
		Rows.Add(new TextListRow("DATA170","","","",""));
		Rows.Add(new TextListRow("DATA171","","","",""));
		Rows.Add(new TextListRow("DATA172","","","",""));
		Rows.Add(new TextListRow("DATA173","","","",""));
		Rows.Add(new TextListRow("DATA174","","","",""));
		Rows.Add(new TextListRow("DATA175","","","",""));
		Rows.Add(new TextListRow("DATA176","","","",""));
		Rows.Add(new TextListRow("DATA177","","","",""));
		Rows.Add(new TextListRow("DATA178","","","",""));
		Rows.Add(new TextListRow("DATA179","","","",""));
		Rows.Add(new TextListRow("DATA180","","","",""));
		Rows.Add(new TextListRow("DATA181","","","",""));
		Rows.Add(new TextListRow("DATA182","","","",""));
		Rows.Add(new TextListRow("DATA183","","","",""));
		Rows.Add(new TextListRow("DATA184","","","",""));
		Rows.Add(new TextListRow("DATA185","","","",""));
		Rows.Add(new TextListRow("DATA186","","","",""));
		Rows.Add(new TextListRow("DATA187","","","",""));
		Rows.Add(new TextListRow("DATA188","","","",""));
		Rows.Add(new TextListRow("DATA189","","","",""));
		Rows.Add(new TextListRow("DATA190","","","",""));
		Rows.Add(new TextListRow("DATA191","","","",""));
		Rows.Add(new TextListRow("DATA192","","","",""));
		Rows.Add(new TextListRow("DATA193","","","",""));
		Rows.Add(new TextListRow("DATA194","","","",""));
		Rows.Add(new TextListRow("DATA195","","","",""));
		Rows.Add(new TextListRow("DATA196","","","",""));
		Rows.Add(new TextListRow("DATA197","","","",""));
		Rows.Add(new TextListRow("DATA198","","","",""));
		Rows.Add(new TextListRow("DATA199","","","",""));
		Rows.Add(new TextListRow("DATA200","","","",""));
		Rows.Add(new TextListRow("DATA201","","","",""));
		Rows.Add(new TextListRow("DATA202","","","",""));
		Rows.Add(new TextListRow("DATA203","","","",""));
		Rows.Add(new TextListRow("DATA204","","","",""));
		Rows.Add(new TextListRow("DATA205","","","",""));
		Rows.Add(new TextListRow("DATA206","","","",""));
		Rows.Add(new TextListRow("DATA207","","","",""));
		Rows.Add(new TextListRow("DATA208","","","",""));
		Rows.Add(new TextListRow("DATA209","","","",""));
		Rows.Add(new TextListRow("DATA210","","","",""));
		Rows.Add(new TextListRow("DATA211","","","",""));
		Rows.Add(new TextListRow("DATA212","","","",""));
		Rows.Add(new TextListRow("DATA213","","","",""));
		Rows.Add(new TextListRow("DATA214","","","",""));
		Rows.Add(new TextListRow("DATA215","","","",""));
		Rows.Add(new TextListRow("DATA216","","","",""));
		Rows.Add(new TextListRow("DATA217","","","",""));
		Rows.Add(new TextListRow("DATA218","","","",""));
		Rows.Add(new TextListRow("DATA219","","","",""));
		Rows.Add(new TextListRow("DATA220","","","",""));
		Rows.Add(new TextListRow("DATA221","","","",""));
		Rows.Add(new TextListRow("DATA222","","","",""));
		Rows.Add(new TextListRow("DATA223","","","",""));
		Rows.Add(new TextListRow("DATA224","","","",""));
		Rows.Add(new TextListRow("DATA225","","","",""));
		Rows.Add(new TextListRow("DATA226","","","",""));
		Rows.Add(new TextListRow("DATA227","","","",""));
		Rows.Add(new TextListRow("DATA228","","","",""));
		Rows.Add(new TextListRow("DATA229","","","",""));
		Rows.Add(new TextListRow("DATA230","","","",""));
		Rows.Add(new TextListRow("DATA231","","","",""));
		Rows.Add(new TextListRow("DATA232","","","",""));
		Rows.Add(new TextListRow("DATA233","Keep going!","Keep going!","",""));
		Rows.Add(new TextListRow("DATA234","","","",""));
		Rows.Add(new TextListRow("DATA235","","","",""));
		Rows.Add(new TextListRow("DATA236","","","",""));
		Rows.Add(new TextListRow("DATA237","","","",""));
		Rows.Add(new TextListRow("DATA238","","","",""));
		Rows.Add(new TextListRow("DATA239","","","",""));
		Rows.Add(new TextListRow("DATA240","","","",""));
		Rows.Add(new TextListRow("DATA241","","","",""));
		Rows.Add(new TextListRow("DATA242","","","",""));
		Rows.Add(new TextListRow("DATA243","","","",""));
		Rows.Add(new TextListRow("DATA244","","","",""));
		Rows.Add(new TextListRow("DATA245","","","",""));
		Rows.Add(new TextListRow("DATA246","","","",""));
		Rows.Add(new TextListRow("DATA247","","","",""));
		Rows.Add(new TextListRow("DATA248","","","",""));
		Rows.Add(new TextListRow("DATA249","","","",""));
		Rows.Add(new TextListRow("DATA250","","","",""));
		Rows.Add(new TextListRow("DATA251","","","",""));
		Rows.Add(new TextListRow("DATA252","","","",""));
		Rows.Add(new TextListRow("DATA253","","","",""));
		Rows.Add(new TextListRow("DATA254","","","",""));
		Rows.Add(new TextListRow("DATA255","","","",""));
		Rows.Add(new TextListRow("DATA256","","","",""));
		Rows.Add(new TextListRow("DATA257","","","",""));
		Rows.Add(new TextListRow("DATA258","","","",""));
		Rows.Add(new TextListRow("DATA259","","","",""));
		Rows.Add(new TextListRow("DATA260","","","",""));
		Rows.Add(new TextListRow("DATA261","","","",""));
		Rows.Add(new TextListRow("DATA262","","","",""));
		Rows.Add(new TextListRow("DATA263","","","",""));
		Rows.Add(new TextListRow("DATA264","","","",""));
		Rows.Add(new TextListRow("DATA265","","","",""));
		Rows.Add(new TextListRow("DATA266","","","",""));
		Rows.Add(new TextListRow("DATA267","","","",""));
		Rows.Add(new TextListRow("DATA268","","","",""));
		Rows.Add(new TextListRow("DATA269","","","",""));
		Rows.Add(new TextListRow("DATA270","","","",""));
		Rows.Add(new TextListRow("DATA271","","","",""));
		Rows.Add(new TextListRow("DATA272","","","",""));
		Rows.Add(new TextListRow("DATA273","","","",""));
		Rows.Add(new TextListRow("DATA274","","","",""));
		Rows.Add(new TextListRow("DATA275","","","",""));
		Rows.Add(new TextListRow("DATA276","","","",""));
		Rows.Add(new TextListRow("DATA277","","","",""));
		Rows.Add(new TextListRow("DATA278","","","",""));
		Rows.Add(new TextListRow("DATA279","","","",""));
		Rows.Add(new TextListRow("DATA280","Here comes an enemy! Swipe across it to slash.","Here comes an enemy! Swipe across it to slash.","",""));
		Rows.Add(new TextListRow("DATA281","Tap an enemy to stab it.","Tap an enemy to stab it.","",""));
		Rows.Add(new TextListRow("DATA282","A treasure chest! Tap it, then take the new gear or keep yours.","A treasure chest! Tap it, then take the new gear or keep yours.","",""));
		Rows.Add(new TextListRow("DATA283","Arrows fly at you! Slash one just before it hits.","Arrows fly at you! Slash one just before it hits.","",""));
		Rows.Add(new TextListRow("DATA284","This one guards! Slash it where it has no shield.","This one guards! Slash it where it has no shield.","",""));
		Rows.Add(new TextListRow("DATA285","Beaten foes can drop food. It gives points to raise your stats!","Beaten foes can drop food. It gives points to raise your stats!","",""));
		Rows.Add(new TextListRow("DATA286","A potion! Tap it to heal.","A potion! Tap it to heal.","",""));
		Rows.Add(new TextListRow("DATA287","Well done! Now your real journey begins.","Well done! Now your real journey begins.","",""));
		Rows.Add(new TextListRow("DATA288","","","",""));
		Rows.Add(new TextListRow("DATA289","","","",""));
		Rows.Add(new TextListRow("DATA290","","","",""));
		Rows.Add(new TextListRow("DATA291","","","",""));
		Rows.Add(new TextListRow("DATA292","","","",""));
		Rows.Add(new TextListRow("DATA293","","","",""));
		Rows.Add(new TextListRow("DATA294","","","",""));
		Rows.Add(new TextListRow("DATA295","","","",""));
		Rows.Add(new TextListRow("DATA296","","","",""));
		Rows.Add(new TextListRow("DATA297","","","",""));
		Rows.Add(new TextListRow("DATA298","Careful! That one has a bomb.","Careful! That one has a bomb.","",""));
		Rows.Add(new TextListRow("DATA299","That one is holding a stone.","That one is holding a stone.","",""));
		Rows.Add(new TextListRow("DATA300","The journey is over.","The journey is over.","",""));
		Rows.Add(new TextListRow("DATA301","Peace has come back to the land.","Peace has come back to the land.","",""));
		Rows.Add(new TextListRow("DATA302","","","",""));
		Rows.Add(new TextListRow("DATA303","Everyone you met is doing well.","Everyone you met is doing well.","",""));
		Rows.Add(new TextListRow("DATA304","Your name will be told for a long time.","Your name will be told for a long time.","",""));
		Rows.Add(new TextListRow("DATA305","Thank you, hero.","Thank you, hero.","",""));
		Rows.Add(new TextListRow("DATA306","ENDING","ENDING","",""));
		Rows.Add(new TextListRow("DATA307","The Road Home","The Road Home","",""));
		Rows.Add(new TextListRow("DATA308","Thank you for playing!","Thank you for playing!","",""));
		Rows.Add(new TextListRow("DATA309","See you again!","See you again!","",""));
	}
	
	private class NestedTextList
	{
		static NestedTextList() { }
		internal static readonly TextList instance = new TextList();
	}
	
	public static TextList Instance
	{
		get
		{
			return NestedTextList.instance;
		}
	}
	
	#region Get By Enumeration
	
	public IGoogle2uRow GetGenRow(string in_RowString)
	{
		IGoogle2uRow RowData = null;
		try {
			rowIds in_RowID = (rowIds)Enum.Parse(typeof(rowIds), in_RowString);
			RowData = (IGoogle2uRow)Rows[(int)in_RowID];
		} catch (System.ArgumentException) {
			Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
		}
		return RowData;
	}
	
	public IGoogle2uRow GetGenRow(rowIds in_RowID)
	{
		IGoogle2uRow RowData = null;
		try {
			RowData = (IGoogle2uRow)Rows[(int)in_RowID];
		} catch (KeyNotFoundException ex) {
			Debug.LogError(in_RowID + " not found: " + ex.Message);
		}
		return RowData;
	}

	public TextListRow GetRow(rowIds in_RowID)
	{
		TextListRow RowData = null;
		try {
			RowData = Rows[(int)in_RowID];
		} catch (KeyNotFoundException ex) {
			Debug.LogError(in_RowID + " not found: " + ex.Message);
		}
		return RowData;
	}
	
	public TextListRow GetRow(string in_RowString)
	{
		TextListRow RowData = null;
		try {
			rowIds in_RowID = (rowIds)Enum.Parse(typeof(rowIds), in_RowString);
			RowData = Rows[(int)in_RowID];
		} catch (System.ArgumentException) {
			Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
		}
		return RowData;
	}

	#endregion
}

} // namespace
