// This is an automatically generated class by Google2u. Do not modify this file
// as it will be overwritten with the next export. If you need to extend this class
// you should consider creating a partial class and adding your extensions there.

using UnityEngine;
using System;
using System.Collections.Generic;

namespace Google2u
{
/// <summary>
/// Normal enemies: 10 groups (FieldData._ENEMY_GROUP_ID) x 16 levels (the ActorRefer slot level),
/// read as Rows[group_id*16 + level-1]. Stats rise with the level and a little with the group;
/// Actor.Setup adds the field level on top.
/// </summary>
public sealed class EnemyData : IGoogle2uDB
{
	public string[] rowNames = {"DATA0","DATA1","DATA2","DATA3","DATA4","DATA5","DATA6","DATA7","DATA8","DATA9","DATA10","DATA11","DATA12","DATA13","DATA14","DATA15","DATA16","DATA17","DATA18","DATA19","DATA20","DATA21","DATA22","DATA23","DATA24","DATA25","DATA26","DATA27","DATA28","DATA29","DATA30","DATA31","DATA32","DATA33","DATA34","DATA35","DATA36","DATA37","DATA38","DATA39","DATA40","DATA41","DATA42","DATA43","DATA44","DATA45","DATA46","DATA47","DATA48","DATA49","DATA50","DATA51","DATA52","DATA53","DATA54","DATA55","DATA56","DATA57","DATA58","DATA59","DATA60","DATA61","DATA62","DATA63","DATA64","DATA65","DATA66","DATA67","DATA68","DATA69","DATA70","DATA71","DATA72","DATA73","DATA74","DATA75","DATA76","DATA77","DATA78","DATA79","DATA80","DATA81","DATA82","DATA83","DATA84","DATA85","DATA86","DATA87","DATA88","DATA89","DATA90","DATA91","DATA92","DATA93","DATA94","DATA95","DATA96","DATA97","DATA98","DATA99","DATA100","DATA101","DATA102","DATA103","DATA104","DATA105","DATA106","DATA107","DATA108","DATA109","DATA110","DATA111","DATA112","DATA113","DATA114","DATA115","DATA116","DATA117","DATA118","DATA119","DATA120","DATA121","DATA122","DATA123","DATA124","DATA125","DATA126","DATA127","DATA128","DATA129","DATA130","DATA131","DATA132","DATA133","DATA134","DATA135","DATA136","DATA137","DATA138","DATA139","DATA140","DATA141","DATA142","DATA143","DATA144","DATA145","DATA146","DATA147","DATA148","DATA149","DATA150","DATA151","DATA152","DATA153","DATA154","DATA155","DATA156","DATA157","DATA158","DATA159",};

	public List<EnemyDataRow> Rows = new List<EnemyDataRow>();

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
	}
	
	private EnemyData()
	{
		Rows.Add(new EnemyDataRow("DATA0","0","-1.5","3","2.5","1.5","6","5","10","5","0","48","52"));
		Rows.Add(new EnemyDataRow("DATA1","0","-1.5","3","2.5","1.5","5.9","6","18","7","0","48","52"));
		Rows.Add(new EnemyDataRow("DATA2","0","-1.5","3","2.5","1.5","5.8","7","26","9","0","48","52"));
		Rows.Add(new EnemyDataRow("DATA3","1","-1.5","3","2.5","1.5","5.7","8","34","11","0","48","52"));
		Rows.Add(new EnemyDataRow("DATA4","3","-1.5","3","2.5","1.5","5.6","9","42","13","0","48","52"));
		Rows.Add(new EnemyDataRow("DATA5","6","-1.5","3","2.5","1.5","5.5","10","50","15","0","48","52"));
		Rows.Add(new EnemyDataRow("DATA6","2","-1.5","3","2.5","1.5","5.4","11","58","17","0","48","52"));
		Rows.Add(new EnemyDataRow("DATA7","0","-1.5","3","2.5","1.5","5.3","12","66","19","1","48","52"));
		Rows.Add(new EnemyDataRow("DATA8","4","-1.5","3","2.5","1.5","5.2","13","74","21","1","48","52"));
		Rows.Add(new EnemyDataRow("DATA9","7","-1.5","3","2.5","1.5","5.1","14","82","23","1","48","52"));
		Rows.Add(new EnemyDataRow("DATA10","8","-1.5","3","2.5","1.5","5","15","90","25","1","48","52"));
		Rows.Add(new EnemyDataRow("DATA11","10","-1.5","3","2.5","1.5","4.9","16","98","27","2","48","52"));
		Rows.Add(new EnemyDataRow("DATA12","5","-1.5","3","2.5","1.5","4.8","17","106","29","2","48","52"));
		Rows.Add(new EnemyDataRow("DATA13","11","-1.5","3","2.5","1.5","4.7","18","114","31","2","48","52"));
		Rows.Add(new EnemyDataRow("DATA14","9","-1.5","3","2.5","1.5","4.6","19","122","33","2","48","52"));
		Rows.Add(new EnemyDataRow("DATA15","17","-1.5","3","2.5","1.5","4.5","20","130","35","2","48","52"));
		Rows.Add(new EnemyDataRow("DATA16","0","-1.5","3","2.5","1.5","6","5.25","10.5","5","0","49","53"));
		Rows.Add(new EnemyDataRow("DATA17","0","-1.5","3","2.5","1.5","5.9","6.3","18.9","7","0","49","53"));
		Rows.Add(new EnemyDataRow("DATA18","0","-1.5","3","2.5","1.5","5.8","7.35","27.3","9","0","49","53"));
		Rows.Add(new EnemyDataRow("DATA19","1","-1.5","3","2.5","1.5","5.7","8.4","35.7","11","0","49","53"));
		Rows.Add(new EnemyDataRow("DATA20","3","-1.5","3","2.5","1.5","5.6","9.45","44.1","13","0","49","53"));
		Rows.Add(new EnemyDataRow("DATA21","6","-1.5","3","2.5","1.5","5.5","10.5","52.5","15","0","49","53"));
		Rows.Add(new EnemyDataRow("DATA22","2","-1.5","3","2.5","1.5","5.4","11.55","60.9","17","0","49","53"));
		Rows.Add(new EnemyDataRow("DATA23","0","-1.5","3","2.5","1.5","5.3","12.6","69.3","19","1","49","53"));
		Rows.Add(new EnemyDataRow("DATA24","4","-1.5","3","2.5","1.5","5.2","13.65","77.7","21","1","49","53"));
		Rows.Add(new EnemyDataRow("DATA25","7","-1.5","3","2.5","1.5","5.1","14.7","86.1","23","1","49","53"));
		Rows.Add(new EnemyDataRow("DATA26","8","-1.5","3","2.5","1.5","5","15.75","94.5","25","1","49","53"));
		Rows.Add(new EnemyDataRow("DATA27","10","-1.5","3","2.5","1.5","4.9","16.8","102.9","27","2","49","53"));
		Rows.Add(new EnemyDataRow("DATA28","5","-1.5","3","2.5","1.5","4.8","17.85","111.3","29","2","49","53"));
		Rows.Add(new EnemyDataRow("DATA29","11","-1.5","3","2.5","1.5","4.7","18.9","119.7","31","2","49","53"));
		Rows.Add(new EnemyDataRow("DATA30","9","-1.5","3","2.5","1.5","4.6","19.95","128.1","33","2","49","53"));
		Rows.Add(new EnemyDataRow("DATA31","17","-1.5","3","2.5","1.5","4.5","21","136.5","35","2","49","53"));
		Rows.Add(new EnemyDataRow("DATA32","0","-1.5","3","2.5","1.5","6","5.5","11","5","0","48","52"));
		Rows.Add(new EnemyDataRow("DATA33","0","-1.5","3","2.5","1.5","5.9","6.6","19.8","7","0","48","52"));
		Rows.Add(new EnemyDataRow("DATA34","0","-1.5","3","2.5","1.5","5.8","7.7","28.6","9","0","48","52"));
		Rows.Add(new EnemyDataRow("DATA35","1","-1.5","3","2.5","1.5","5.7","8.8","37.4","11","0","48","52"));
		Rows.Add(new EnemyDataRow("DATA36","3","-1.5","3","2.5","1.5","5.6","9.9","46.2","13","0","48","52"));
		Rows.Add(new EnemyDataRow("DATA37","6","-1.5","3","2.5","1.5","5.5","11","55","15","0","48","52"));
		Rows.Add(new EnemyDataRow("DATA38","2","-1.5","3","2.5","1.5","5.4","12.1","63.8","17","0","48","52"));
		Rows.Add(new EnemyDataRow("DATA39","0","-1.5","3","2.5","1.5","5.3","13.2","72.6","19","1","48","52"));
		Rows.Add(new EnemyDataRow("DATA40","4","-1.5","3","2.5","1.5","5.2","14.3","81.4","21","1","48","52"));
		Rows.Add(new EnemyDataRow("DATA41","7","-1.5","3","2.5","1.5","5.1","15.4","90.2","23","1","48","52"));
		Rows.Add(new EnemyDataRow("DATA42","8","-1.5","3","2.5","1.5","5","16.5","99","25","1","48","52"));
		Rows.Add(new EnemyDataRow("DATA43","10","-1.5","3","2.5","1.5","4.9","17.6","107.8","27","2","48","52"));
		Rows.Add(new EnemyDataRow("DATA44","5","-1.5","3","2.5","1.5","4.8","18.7","116.6","29","2","48","52"));
		Rows.Add(new EnemyDataRow("DATA45","11","-1.5","3","2.5","1.5","4.7","19.8","125.4","31","2","48","52"));
		Rows.Add(new EnemyDataRow("DATA46","9","-1.5","3","2.5","1.5","4.6","20.9","134.2","33","2","48","52"));
		Rows.Add(new EnemyDataRow("DATA47","17","-1.5","3","2.5","1.5","4.5","22","143","35","2","48","52"));
		Rows.Add(new EnemyDataRow("DATA48","0","-1.5","3","2.5","1.5","6","5.75","11.5","5","0","49","53"));
		Rows.Add(new EnemyDataRow("DATA49","0","-1.5","3","2.5","1.5","5.9","6.9","20.7","7","0","49","53"));
		Rows.Add(new EnemyDataRow("DATA50","0","-1.5","3","2.5","1.5","5.8","8.05","29.9","9","0","49","53"));
		Rows.Add(new EnemyDataRow("DATA51","1","-1.5","3","2.5","1.5","5.7","9.2","39.1","11","0","49","53"));
		Rows.Add(new EnemyDataRow("DATA52","3","-1.5","3","2.5","1.5","5.6","10.35","48.3","13","0","49","53"));
		Rows.Add(new EnemyDataRow("DATA53","6","-1.5","3","2.5","1.5","5.5","11.5","57.5","15","0","49","53"));
		Rows.Add(new EnemyDataRow("DATA54","2","-1.5","3","2.5","1.5","5.4","12.65","66.7","17","0","49","53"));
		Rows.Add(new EnemyDataRow("DATA55","0","-1.5","3","2.5","1.5","5.3","13.8","75.9","19","1","49","53"));
		Rows.Add(new EnemyDataRow("DATA56","4","-1.5","3","2.5","1.5","5.2","14.95","85.1","21","1","49","53"));
		Rows.Add(new EnemyDataRow("DATA57","7","-1.5","3","2.5","1.5","5.1","16.1","94.3","23","1","49","53"));
		Rows.Add(new EnemyDataRow("DATA58","8","-1.5","3","2.5","1.5","5","17.25","103.5","25","1","49","53"));
		Rows.Add(new EnemyDataRow("DATA59","10","-1.5","3","2.5","1.5","4.9","18.4","112.7","27","2","49","53"));
		Rows.Add(new EnemyDataRow("DATA60","5","-1.5","3","2.5","1.5","4.8","19.55","121.9","29","2","49","53"));
		Rows.Add(new EnemyDataRow("DATA61","11","-1.5","3","2.5","1.5","4.7","20.7","131.1","31","2","49","53"));
		Rows.Add(new EnemyDataRow("DATA62","9","-1.5","3","2.5","1.5","4.6","21.85","140.3","33","2","49","53"));
		Rows.Add(new EnemyDataRow("DATA63","17","-1.5","3","2.5","1.5","4.5","23","149.5","35","2","49","53"));
		Rows.Add(new EnemyDataRow("DATA64","0","-1.5","3","2.5","1.5","6","6","12","5","0","46","50"));
		Rows.Add(new EnemyDataRow("DATA65","0","-1.5","3","2.5","1.5","5.9","7.2","21.6","7","0","46","50"));
		Rows.Add(new EnemyDataRow("DATA66","0","-1.5","3","2.5","1.5","5.8","8.4","31.2","9","0","46","50"));
		Rows.Add(new EnemyDataRow("DATA67","1","-1.5","3","2.5","1.5","5.7","9.6","40.8","11","0","46","50"));
		Rows.Add(new EnemyDataRow("DATA68","3","-1.5","3","2.5","1.5","5.6","10.8","50.4","13","0","46","50"));
		Rows.Add(new EnemyDataRow("DATA69","6","-1.5","3","2.5","1.5","5.5","12","60","15","0","46","50"));
		Rows.Add(new EnemyDataRow("DATA70","2","-1.5","3","2.5","1.5","5.4","13.2","69.6","17","0","46","50"));
		Rows.Add(new EnemyDataRow("DATA71","0","-1.5","3","2.5","1.5","5.3","14.4","79.2","19","1","46","50"));
		Rows.Add(new EnemyDataRow("DATA72","4","-1.5","3","2.5","1.5","5.2","15.6","88.8","21","1","46","50"));
		Rows.Add(new EnemyDataRow("DATA73","7","-1.5","3","2.5","1.5","5.1","16.8","98.4","23","1","46","50"));
		Rows.Add(new EnemyDataRow("DATA74","8","-1.5","3","2.5","1.5","5","18","108","25","1","46","50"));
		Rows.Add(new EnemyDataRow("DATA75","10","-1.5","3","2.5","1.5","4.9","19.2","117.6","27","2","46","50"));
		Rows.Add(new EnemyDataRow("DATA76","5","-1.5","3","2.5","1.5","4.8","20.4","127.2","29","2","46","50"));
		Rows.Add(new EnemyDataRow("DATA77","11","-1.5","3","2.5","1.5","4.7","21.6","136.8","31","2","46","50"));
		Rows.Add(new EnemyDataRow("DATA78","9","-1.5","3","2.5","1.5","4.6","22.8","146.4","33","2","46","50"));
		Rows.Add(new EnemyDataRow("DATA79","17","-1.5","3","2.5","1.5","4.5","24","156","35","2","46","50"));
		Rows.Add(new EnemyDataRow("DATA80","0","-1.5","3","2.5","1.5","6","6.25","12.5","5","0","47","51"));
		Rows.Add(new EnemyDataRow("DATA81","0","-1.5","3","2.5","1.5","5.9","7.5","22.5","7","0","47","51"));
		Rows.Add(new EnemyDataRow("DATA82","1","-1.5","3","2.5","1.5","5.8","8.75","32.5","9","0","47","51"));
		Rows.Add(new EnemyDataRow("DATA83","3","-1.5","3","2.5","1.5","5.7","10","42.5","11","0","47","51"));
		Rows.Add(new EnemyDataRow("DATA84","6","-1.5","3","2.5","1.5","5.6","11.25","52.5","13","0","47","51"));
		Rows.Add(new EnemyDataRow("DATA85","2","-1.5","3","2.5","1.5","5.5","12.5","62.5","15","0","47","51"));
		Rows.Add(new EnemyDataRow("DATA86","4","-1.5","3","2.5","1.5","5.4","13.75","72.5","17","0","47","51"));
		Rows.Add(new EnemyDataRow("DATA87","7","-1.5","3","2.5","1.5","5.3","15","82.5","19","1","47","51"));
		Rows.Add(new EnemyDataRow("DATA88","8","-1.5","3","2.5","1.5","5.2","16.25","92.5","21","1","47","51"));
		Rows.Add(new EnemyDataRow("DATA89","12","-1.5","3","2.5","1.5","5.1","17.5","102.5","23","1","47","51"));
		Rows.Add(new EnemyDataRow("DATA90","13","-1.5","3","2.5","1.5","5","18.75","112.5","25","1","47","51"));
		Rows.Add(new EnemyDataRow("DATA91","15","-1.5","3","2.5","1.5","4.9","20","122.5","27","2","47","51"));
		Rows.Add(new EnemyDataRow("DATA92","14","-1.5","3","2.5","1.5","4.8","21.25","132.5","29","2","47","51"));
		Rows.Add(new EnemyDataRow("DATA93","16","-1.5","3","2.5","1.5","4.7","22.5","142.5","31","2","47","51"));
		Rows.Add(new EnemyDataRow("DATA94","18","-1.5","3","2.5","1.5","4.6","23.75","152.5","33","2","47","51"));
		Rows.Add(new EnemyDataRow("DATA95","19","-1.5","3","2.5","1.5","4.5","25","162.5","35","2","47","51"));
		Rows.Add(new EnemyDataRow("DATA96","0","-1.5","3","2.5","1.5","6","6.5","13","5","0","47","51"));
		Rows.Add(new EnemyDataRow("DATA97","0","-1.5","3","2.5","1.5","5.9","7.8","23.4","7","0","47","51"));
		Rows.Add(new EnemyDataRow("DATA98","1","-1.5","3","2.5","1.5","5.8","9.1","33.8","9","0","47","51"));
		Rows.Add(new EnemyDataRow("DATA99","3","-1.5","3","2.5","1.5","5.7","10.4","44.2","11","0","47","51"));
		Rows.Add(new EnemyDataRow("DATA100","6","-1.5","3","2.5","1.5","5.6","11.7","54.6","13","0","47","51"));
		Rows.Add(new EnemyDataRow("DATA101","2","-1.5","3","2.5","1.5","5.5","13","65","15","0","47","51"));
		Rows.Add(new EnemyDataRow("DATA102","4","-1.5","3","2.5","1.5","5.4","14.3","75.4","17","0","47","51"));
		Rows.Add(new EnemyDataRow("DATA103","7","-1.5","3","2.5","1.5","5.3","15.6","85.8","19","1","47","51"));
		Rows.Add(new EnemyDataRow("DATA104","8","-1.5","3","2.5","1.5","5.2","16.9","96.2","21","1","47","51"));
		Rows.Add(new EnemyDataRow("DATA105","12","-1.5","3","2.5","1.5","5.1","18.2","106.6","23","1","47","51"));
		Rows.Add(new EnemyDataRow("DATA106","13","-1.5","3","2.5","1.5","5","19.5","117","25","1","47","51"));
		Rows.Add(new EnemyDataRow("DATA107","15","-1.5","3","2.5","1.5","4.9","20.8","127.4","27","2","47","51"));
		Rows.Add(new EnemyDataRow("DATA108","14","-1.5","3","2.5","1.5","4.8","22.1","137.8","29","2","47","51"));
		Rows.Add(new EnemyDataRow("DATA109","16","-1.5","3","2.5","1.5","4.7","23.4","148.2","31","2","47","51"));
		Rows.Add(new EnemyDataRow("DATA110","18","-1.5","3","2.5","1.5","4.6","24.7","158.6","33","2","47","51"));
		Rows.Add(new EnemyDataRow("DATA111","19","-1.5","3","2.5","1.5","4.5","26","169","35","2","47","51"));
		Rows.Add(new EnemyDataRow("DATA112","0","-1.5","3","2.5","1.5","6","6.75","13.5","5","0","49","53"));
		Rows.Add(new EnemyDataRow("DATA113","0","-1.5","3","2.5","1.5","5.9","8.1","24.3","7","0","49","53"));
		Rows.Add(new EnemyDataRow("DATA114","1","-1.5","3","2.5","1.5","5.8","9.45","35.1","9","0","49","53"));
		Rows.Add(new EnemyDataRow("DATA115","3","-1.5","3","2.5","1.5","5.7","10.8","45.9","11","0","49","53"));
		Rows.Add(new EnemyDataRow("DATA116","6","-1.5","3","2.5","1.5","5.6","12.15","56.7","13","0","49","53"));
		Rows.Add(new EnemyDataRow("DATA117","2","-1.5","3","2.5","1.5","5.5","13.5","67.5","15","0","49","53"));
		Rows.Add(new EnemyDataRow("DATA118","4","-1.5","3","2.5","1.5","5.4","14.85","78.3","17","0","49","53"));
		Rows.Add(new EnemyDataRow("DATA119","7","-1.5","3","2.5","1.5","5.3","16.2","89.1","19","1","49","53"));
		Rows.Add(new EnemyDataRow("DATA120","8","-1.5","3","2.5","1.5","5.2","17.55","99.9","21","1","49","53"));
		Rows.Add(new EnemyDataRow("DATA121","12","-1.5","3","2.5","1.5","5.1","18.9","110.7","23","1","49","53"));
		Rows.Add(new EnemyDataRow("DATA122","13","-1.5","3","2.5","1.5","5","20.25","121.5","25","1","49","53"));
		Rows.Add(new EnemyDataRow("DATA123","15","-1.5","3","2.5","1.5","4.9","21.6","132.3","27","2","49","53"));
		Rows.Add(new EnemyDataRow("DATA124","14","-1.5","3","2.5","1.5","4.8","22.95","143.1","29","2","49","53"));
		Rows.Add(new EnemyDataRow("DATA125","16","-1.5","3","2.5","1.5","4.7","24.3","153.9","31","2","49","53"));
		Rows.Add(new EnemyDataRow("DATA126","18","-1.5","3","2.5","1.5","4.6","25.65","164.7","33","2","49","53"));
		Rows.Add(new EnemyDataRow("DATA127","19","-1.5","3","2.5","1.5","4.5","27","175.5","35","2","49","53"));
		Rows.Add(new EnemyDataRow("DATA128","0","-1.5","3","2.5","1.5","6","7","14","5","0","48","52"));
		Rows.Add(new EnemyDataRow("DATA129","0","-1.5","3","2.5","1.5","5.9","8.4","25.2","7","0","48","52"));
		Rows.Add(new EnemyDataRow("DATA130","1","-1.5","3","2.5","1.5","5.8","9.8","36.4","9","0","48","52"));
		Rows.Add(new EnemyDataRow("DATA131","3","-1.5","3","2.5","1.5","5.7","11.2","47.6","11","0","48","52"));
		Rows.Add(new EnemyDataRow("DATA132","6","-1.5","3","2.5","1.5","5.6","12.6","58.8","13","0","48","52"));
		Rows.Add(new EnemyDataRow("DATA133","2","-1.5","3","2.5","1.5","5.5","14","70","15","0","48","52"));
		Rows.Add(new EnemyDataRow("DATA134","4","-1.5","3","2.5","1.5","5.4","15.4","81.2","17","0","48","52"));
		Rows.Add(new EnemyDataRow("DATA135","7","-1.5","3","2.5","1.5","5.3","16.8","92.4","19","1","48","52"));
		Rows.Add(new EnemyDataRow("DATA136","8","-1.5","3","2.5","1.5","5.2","18.2","103.6","21","1","48","52"));
		Rows.Add(new EnemyDataRow("DATA137","12","-1.5","3","2.5","1.5","5.1","19.6","114.8","23","1","48","52"));
		Rows.Add(new EnemyDataRow("DATA138","13","-1.5","3","2.5","1.5","5","21","126","25","1","48","52"));
		Rows.Add(new EnemyDataRow("DATA139","15","-1.5","3","2.5","1.5","4.9","22.4","137.2","27","2","48","52"));
		Rows.Add(new EnemyDataRow("DATA140","14","-1.5","3","2.5","1.5","4.8","23.8","148.4","29","2","48","52"));
		Rows.Add(new EnemyDataRow("DATA141","16","-1.5","3","2.5","1.5","4.7","25.2","159.6","31","2","48","52"));
		Rows.Add(new EnemyDataRow("DATA142","18","-1.5","3","2.5","1.5","4.6","26.6","170.8","33","2","48","52"));
		Rows.Add(new EnemyDataRow("DATA143","19","-1.5","3","2.5","1.5","4.5","28","182","35","2","48","52"));
		Rows.Add(new EnemyDataRow("DATA144","0","-1.5","3","2.5","1.5","6","7.25","14.5","5","0","47","51"));
		Rows.Add(new EnemyDataRow("DATA145","0","-1.5","3","2.5","1.5","5.9","8.7","26.1","7","0","47","51"));
		Rows.Add(new EnemyDataRow("DATA146","1","-1.5","3","2.5","1.5","5.8","10.15","37.7","9","0","47","51"));
		Rows.Add(new EnemyDataRow("DATA147","3","-1.5","3","2.5","1.5","5.7","11.6","49.3","11","0","47","51"));
		Rows.Add(new EnemyDataRow("DATA148","6","-1.5","3","2.5","1.5","5.6","13.05","60.9","13","0","47","51"));
		Rows.Add(new EnemyDataRow("DATA149","2","-1.5","3","2.5","1.5","5.5","14.5","72.5","15","0","47","51"));
		Rows.Add(new EnemyDataRow("DATA150","4","-1.5","3","2.5","1.5","5.4","15.95","84.1","17","0","47","51"));
		Rows.Add(new EnemyDataRow("DATA151","7","-1.5","3","2.5","1.5","5.3","17.4","95.7","19","1","47","51"));
		Rows.Add(new EnemyDataRow("DATA152","8","-1.5","3","2.5","1.5","5.2","18.85","107.3","21","1","47","51"));
		Rows.Add(new EnemyDataRow("DATA153","12","-1.5","3","2.5","1.5","5.1","20.3","118.9","23","1","47","51"));
		Rows.Add(new EnemyDataRow("DATA154","13","-1.5","3","2.5","1.5","5","21.75","130.5","25","1","47","51"));
		Rows.Add(new EnemyDataRow("DATA155","15","-1.5","3","2.5","1.5","4.9","23.2","142.1","27","2","47","51"));
		Rows.Add(new EnemyDataRow("DATA156","14","-1.5","3","2.5","1.5","4.8","24.65","153.7","29","2","47","51"));
		Rows.Add(new EnemyDataRow("DATA157","16","-1.5","3","2.5","1.5","4.7","26.1","165.3","31","2","47","51"));
		Rows.Add(new EnemyDataRow("DATA158","18","-1.5","3","2.5","1.5","4.6","27.55","176.9","33","2","47","51"));
		Rows.Add(new EnemyDataRow("DATA159","19","-1.5","3","2.5","1.5","4.5","29","188.5","35","2","47","51"));
	}
	
	private class NestedEnemyData
	{
		static NestedEnemyData() { }
		internal static readonly EnemyData instance = new EnemyData();
	}
	
	public static EnemyData Instance
	{
		get
		{
			return NestedEnemyData.instance;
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

	public EnemyDataRow GetRow(rowIds in_RowID)
	{
		EnemyDataRow RowData = null;
		try {
			RowData = Rows[(int)in_RowID];
		} catch (KeyNotFoundException ex) {
			Debug.LogError(in_RowID + " not found: " + ex.Message);
		}
		return RowData;
	}
	
	public EnemyDataRow GetRow(string in_RowString)
	{
		EnemyDataRow RowData = null;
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
