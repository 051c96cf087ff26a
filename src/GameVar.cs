/*
 * Holds the game's whole progress state as public static fields that any code can read and write
 * directly, and persists most of them through EncryptedPlayerPrefs key-value calls. Save writes
 * each persisted field under a key spelled exactly like the field. Strings and counters are stored
 * as they are, long totals as decimal strings, and flags as 1 or 0 through setBool. Load reads the
 * same keys back. Strings and numbers fall back to the field's current value when a key is
 * missing, while flags fall back to 0, which is false. A set of runtime flags and the wave clear
 * conditions live only in memory, and total_me_earn_amount is computed from ME_LEVEL on every
 * read.
 */
using UnityEngine;

/// <summary>
/// The class has no instance state: every member is static, so all callers share one copy of these
/// values for the life of the process.
/// </summary>
public class GameVar 
{
	/// <summary>
	/// DDANG_NAME and GROUP_NAME both start as "room", and Load keeps these starting strings when
	/// the keys have never been saved.
	/// </summary>
	public static string DDANG_NAME="room";
	public static string GROUP_NAME="room";
	public static string JAIL_CAUSE = string.Empty;
	public static string CLOTH_STATE = "base";
	/// <summary>
	/// Money has no initializer, so it starts at 0. Save stores it through SetString as decimal
	/// text, so 1500 becomes "1500", and Load parses it back with long.Parse.
	/// </summary>
	public static long Money;
	/// <summary>
	/// ME_LEVEL starts at 1 and drives total_me_earn_amount. The six colour levels below it start
	/// at 0 and are saved and loaded as plain ints.
	/// </summary>
	public static int ME_LEVEL=1;
	public static int RED_LEVEL = 0;
	public static int ORANGE_LEVEL = 0;
	public static int YELLO_LEVEL = 0;
	public static int GREEN_LEVEL = 0;
	public static int BLUE_LEVEL = 0;
	public static int PURPLE_LEVEL = 0;

	/// <summary>
	/// pm, hour and min hold a time of day that starts at hour 8, min 0, with pm's initial label.
	/// All three are persisted, pm as a string and the other two as ints.
	/// </summary>
	public static string pm="오전";
	public static int hour = 8;
	public static int min = 0;

	/// <summary>
	/// These per-colour totals start at 0. Like Money, they round-trip as decimal strings, so a
	/// stored value that long.Parse cannot read makes Load throw at that line.
	/// </summary>
	public static long total_red_earn_amount;
	public static long total_orange_earn_amount;
	public static long total_yello_earn_amount;
	public static long total_green_earn_amount;
	public static long total_blue_earn_amount;
	public static long total_purple_earn_amount;
	/// <summary>
	/// This value is computed on every read from ME_LEVEL and is never stored. The level is
	/// multiplied by a factor that rises by band: 4 below 10, then 6, 7, 8, 9, 10, 12 and 15, and
	/// 20 from 500 up. For example, level 9 gives 36, level 10 gives 60, level 250 gives 2500 and
	/// level 500 gives 10000.
	/// </summary>
	public static long total_me_earn_amount 
	{
		get
		{
			// Level 0 and negative levels also land in this first branch, so level 0 yields 0.
			if(ME_LEVEL < 10)
			{
				return ME_LEVEL*4;
			}
			else if (ME_LEVEL>=10 && ME_LEVEL < 30)
			{
				return ME_LEVEL*6;
			}
			else if (ME_LEVEL>=30 && ME_LEVEL < 80)
			{
				return ME_LEVEL*7;
			}
			else if (ME_LEVEL>=80 && ME_LEVEL < 150)
			{
				return ME_LEVEL*8;
			}
			else if (ME_LEVEL>=150 && ME_LEVEL < 200)
			{
				return ME_LEVEL*9;
			}
			else if (ME_LEVEL>=200 && ME_LEVEL < 300)
			{
				return ME_LEVEL*10;
			}
			else if (ME_LEVEL>=300 && ME_LEVEL < 400)
			{
				return ME_LEVEL*12;
			}
			else if (ME_LEVEL>=400 && ME_LEVEL < 500)
			{
				return ME_LEVEL*15;
			}
			else
			{
				return ME_LEVEL*20;
			}
		}
	}
	/// <summary>
	/// These are item and access flags. Save persists each one through setBool and Load reads it
	/// back, giving false when its key is absent.
	/// </summary>
	public static bool BASE_T = false;
	public static bool KEY01 = false;
	public static bool HOUSE01 = false;
	public static bool GUN01 = false;
	public static bool GUN02 = false;
	public static bool GUN03 = false;
	public static bool GUN04 = false;
	public static bool GITBAL = false;
	public static bool SHEEP = false;
	public static bool KEY02 = false;
	public static bool KOK = false;
	public static bool ROCKET = false;
	public static bool KEY03 = false;
	public static bool JANDI_MACHINE = false;
	public static bool DRILL = false;
	public static bool KEY_DEPENCE_DOOR = false;
	public static bool SIT_AVILATY = false;
	public static bool SWIM_AVILATY = false;
	public static bool ZONE = false;
	public static bool KEY_WATER_DOOR = false;
	public static bool HELMET = false;
	public static bool ZONE_RED = false;
	

	/// <summary>
	/// These story-progress flags persist the same way as the flags above: 1 or 0 on Save, and
	/// false on Load when the key is missing.
	/// </summary>
	public static bool PAPER_ZOMBIE01_READ = false;
	public static bool PAPER_ZOMBIE02_READ = false;
	public static bool PAPER_ZOMBIE03_READ = false;
	public static bool PAPER_ZOMBIE04_READ = false;
	public static bool PAPER_PORTAL_READ = false;
	public static bool PAPER_DEPENCE01_READ = false;
	public static bool PAPER_DEPENCE_LAST_READ = false;
	public static bool WALL01_BREAK = false;
	public static bool WALL02_RIGHT = false;
	public static bool WALL03_RIGHT = false;
	public static bool WALL04_RIGHT = false;
	public static bool WALL_WATER_BREAK = false;
	public static bool BOSS_Z = false;
	public static bool HONGSU_ESCAPE = false;
	public static bool CAVE_ENTER_BREAK = false;
	public static bool CAVE02 = false;
	public static bool CAVE03 = false;
	public static bool CAVE04 = false;
	public static bool CAVE05 = false;
	public static bool MEET_CAVE_IN_GIRL = false;
	public static bool MEET_ZOMBIE_MASTER = false;

	public static bool WALL01_P_BREAK = false;

	/// <summary>
	/// These position and wave flags are persisted too, so a Load restores whatever they held at
	/// the last Save rather than clearing them.
	/// </summary>
	public static bool ON_TOWER = false;
	public static bool DEPENCE_WAVE_ING = false;
	/// <summary>
	/// DEPENCE_WAVE_NUM starts at 1. Unlike the flags, it falls back to its current value in Load
	/// when the key is missing.
	/// </summary>
	public static int DEPENCE_WAVE_NUM = 1;
	public static bool wall_depence_zombie_left = false;
	public static bool ON_SHEEP = false;
	public static bool ON_JANDI_MACHINE = false;

	
	
	/// <summary>
	/// The key string for MANHOLE_OPNE is spelled the same way in Save and Load. Changing it in
	/// only one of them would make earlier saves read back as false.
	/// </summary>
	public static bool MANHOLE_OPNE = false;
	public static bool HOLE01 = false;
	public static bool HOLE02 = false;
	public static bool HOLE03 = false;
	public static bool HOLE04 = false;
	public static bool HOLE05 = false;
	public static bool HOLE06 = false;
	public static bool HOLE_LEFT = false;
	
	/// <summary>
	/// The quiz flags are saved and loaded like every other flag here.
	/// </summary>
	public static bool QUIZ_OPEN = false;
	public static bool ADMIN_QUIZ_HINT = false;
	public static bool ADMIN_QUIZ_ANSWER = false;

	public static bool WALL_RIGHT_BOOSTERZONE = false;

	/// <summary>
	/// Each START/END pair is stored as two independent flags. Nothing in this class keeps the two
	/// in step.
	/// </summary>
	public static bool ZOMBIE_GROUND_FIRE_START = false;
	public static bool ZOMBIE_GROUND_FIRE_END = false;
	public static bool PORTAL_GROUND_FIRE_START = false;
	public static bool PORTAL_GROUND_FIRE_END = false;
	public static bool DEPENCE_GROUND_EYE_START01 = false;
	public static bool DEPENCE_GROUND_EYE_END01 = false;
	public static bool DEPENCE_GROUND_EYE_START02 = false;
	public static bool DEPENCE_GROUND_EYE_END02 = false;
	
	public static bool door_depence = false;
	/// <summary>
	/// ZOMBIE_KILL is saved as an int. ground_x is the only float field and goes through SetFloat
	/// and GetFloat.
	/// </summary>
	public static int ZOMBIE_KILL = 0;
	public static float ground_x = 0;
	public static bool ON_SWIM = false;
	/// <summary>
	/// These water-area flags, like the QUIZ_LAST and GAME_END flags below, are all persisted
	/// through setBool and read back by Load.
	/// </summary>
	public static bool PAPER_WATER01_READ = false;
	public static bool PAPER_WATER02_READ = false;
	public static bool door_water = false;
	public static bool WALL_WATER_LAST_RIGHT = false;
	public static bool IN_WATER = false;
	public static bool OUT_WATER = false;

	public static bool QUIZ_LAST_OPEN = false;
	public static bool ADMIN_QUIZ_HINT_LAST = false;
	public static bool ADMIN_QUIZ_ANSWER_LAST = false;
	public static bool GAME_END = false;

	/// <summary>
	/// Converts a stored int to a flag. Only exactly 1 maps to true, so 0, 2 and -1 all give false.
	/// Load passes 0 as the missing-key default, which makes any absent key false.
	/// </summary>
	private static bool getBool(int value)
	{
		bool state = false;
		// The conditional expression already yields the bool, so the false assigned just above is
		// always overwritten.
		state = (value == 1 ?  true : false);
		return state;
	}
	
	/// <summary>
	/// This is the inverse of getBool: it writes 1 for true and 0 for false under the given key.
	/// That keeps every stored flag at a value getBool reads back as the same bool.
	/// </summary>
	private static void setBool(string key,bool value)
	{
		EncryptedPlayerPrefs.SetInt(key,(value == true ?  1 : 0));
	}
	
	/// <summary>
	/// Writes every persisted field under a key identical to its field name. The keys here must
	/// stay in step with Load: a field written but never read, or read under a different spelling,
	/// will not come back on the next Load. Save only writes; it neither resets nor checks any
	/// field.
	/// </summary>
	public static void Save()
	{
		EncryptedPlayerPrefs.SetString("DDANG_NAME", DDANG_NAME);
		EncryptedPlayerPrefs.SetString("GROUP_NAME", GROUP_NAME);
		EncryptedPlayerPrefs.SetString("JAIL_CAUSE", JAIL_CAUSE);
		EncryptedPlayerPrefs.SetString("CLOTH_STATE", CLOTH_STATE);
		// Concatenating with string.Empty turns the long into decimal text, so 123456789012 is
		// stored as "123456789012". Load reverses this with long.Parse.
		EncryptedPlayerPrefs.SetString("Money", string.Empty + Money);
		EncryptedPlayerPrefs.SetInt("ME_LEVEL", ME_LEVEL);
		EncryptedPlayerPrefs.SetInt("RED_LEVEL", RED_LEVEL);
		EncryptedPlayerPrefs.SetInt("ORANGE_LEVEL", ORANGE_LEVEL);
		EncryptedPlayerPrefs.SetInt("YELLO_LEVEL", YELLO_LEVEL);
		EncryptedPlayerPrefs.SetInt("GREEN_LEVEL", GREEN_LEVEL);
		EncryptedPlayerPrefs.SetInt("BLUE_LEVEL", BLUE_LEVEL);
		EncryptedPlayerPrefs.SetInt("PURPLE_LEVEL", PURPLE_LEVEL);

		// The clock fields are written together, and Load restores them together.
		EncryptedPlayerPrefs.SetString("pm", pm);
		EncryptedPlayerPrefs.SetInt("hour", hour);
		EncryptedPlayerPrefs.SetInt ("min", min);

		// The running totals use the same text form as Money. Each key must match the one
		// long.Parse reads in Load.
		EncryptedPlayerPrefs.SetString("total_red_earn_amount", string.Empty + total_red_earn_amount);
		EncryptedPlayerPrefs.SetString("total_orange_earn_amount", string.Empty + total_orange_earn_amount);
		EncryptedPlayerPrefs.SetString("total_yello_earn_amount", string.Empty + total_yello_earn_amount);
		EncryptedPlayerPrefs.SetString("total_green_earn_amount", string.Empty + total_green_earn_amount);
		EncryptedPlayerPrefs.SetString("total_blue_earn_amount", string.Empty + total_blue_earn_amount);
		EncryptedPlayerPrefs.SetString("total_purple_earn_amount", string.Empty + total_purple_earn_amount);

		// Each flag goes through setBool, so it is stored as 1 or 0 rather than as a bool.
		setBool("BASE_T",BASE_T);
		setBool("KEY01",KEY01);
		setBool("HOUSE01",HOUSE01);
		
		setBool("GUN01",GUN01);
		setBool("GUN02",GUN02);
		setBool("GUN03",GUN03);
		setBool("GUN04",GUN04);
		
		setBool("GITBAL",GITBAL);
		setBool("SHEEP",SHEEP);
		
		setBool("KEY02",KEY02);
		setBool("KOK", KOK);
		setBool("ROCKET",ROCKET);
		setBool("KEY03",KEY03);
		setBool("JANDI_MACHINE",JANDI_MACHINE);
		setBool("DRILL",DRILL);
		
		setBool("KEY_DEPENCE_DOOR",KEY_DEPENCE_DOOR);
		
		setBool("SIT_AVILATY",SIT_AVILATY);
		setBool("SWIM_AVILATY",SWIM_AVILATY);
		
		setBool("ZONE",ZONE);
		setBool("KEY_WATER_DOOR",KEY_WATER_DOOR);
		setBool("HELMET", HELMET);
		setBool("ZONE_RED",ZONE_RED);
		
		setBool("PAPER_ZOMBIE01_READ",PAPER_ZOMBIE01_READ);
		setBool("PAPER_ZOMBIE02_READ",PAPER_ZOMBIE02_READ);
		setBool("PAPER_ZOMBIE03_READ",PAPER_ZOMBIE03_READ);
		setBool("PAPER_ZOMBIE04_READ",PAPER_ZOMBIE04_READ);
		
		setBool("PAPER_PORTAL_READ",PAPER_PORTAL_READ);
		setBool("PAPER_DEPENCE01_READ",PAPER_DEPENCE01_READ);
		setBool("PAPER_DEPENCE_LAST_READ",PAPER_DEPENCE_LAST_READ);
		
		setBool("WALL01_BREAK",WALL01_BREAK);
		
		setBool("WALL02_RIGHT",WALL02_RIGHT);
		
		setBool("WALL03_RIGHT",WALL03_RIGHT);
		setBool("WALL04_RIGHT",WALL04_RIGHT);
		
		setBool("WALL_WATER_BREAK",WALL_WATER_BREAK);
		
		setBool("BOSS_Z",BOSS_Z);
		setBool("HONGSU_ESCAPE",HONGSU_ESCAPE);
		
		setBool("CAVE_ENTER_BREAK",CAVE_ENTER_BREAK);
		setBool("CAVE02",CAVE02);
		setBool("CAVE03",CAVE03);
		setBool("CAVE04",CAVE04);
		setBool("CAVE05",CAVE05);
		setBool("MEET_CAVE_IN_GIRL",MEET_CAVE_IN_GIRL);
		
		setBool("MEET_ZOMBIE_MASTER",MEET_ZOMBIE_MASTER);
		
		setBool("WALL01_P_BREAK",WALL01_P_BREAK);
		
		setBool("ON_TOWER",ON_TOWER);
		setBool("DEPENCE_WAVE_ING",DEPENCE_WAVE_ING);
		// DEPENCE_WAVE_NUM is a counter, not a flag, so it is written with SetInt directly instead
		// of through setBool.
		EncryptedPlayerPrefs.SetInt("DEPENCE_WAVE_NUM",DEPENCE_WAVE_NUM);
		setBool("wall_depence_zombie_left", wall_depence_zombie_left);
		setBool("ON_SHEEP",ON_SHEEP);
		setBool("ON_JANDI_MACHINE", ON_JANDI_MACHINE);
	
		setBool("MANHOLE_OPNE",MANHOLE_OPNE);
		
		setBool("HOLE01",HOLE01);setBool("HOLE02",HOLE02);
		setBool("HOLE03",HOLE03);setBool("HOLE04",HOLE04);
		setBool("HOLE05",HOLE05);setBool("HOLE06",HOLE06);
		setBool("HOLE_LEFT",HOLE_LEFT);
		
		setBool("QUIZ_OPEN",QUIZ_OPEN);
		setBool("ADMIN_QUIZ_HINT",ADMIN_QUIZ_HINT);
		setBool("ADMIN_QUIZ_ANSWER",ADMIN_QUIZ_ANSWER);
		
		setBool("WALL_RIGHT_BOOSTERZONE",WALL_RIGHT_BOOSTERZONE);
		
		setBool("ZOMBIE_GROUND_FIRE_START",ZOMBIE_GROUND_FIRE_START);
		setBool("ZOMBIE_GROUND_FIRE_END",ZOMBIE_GROUND_FIRE_END);
		setBool("PORTAL_GROUND_FIRE_START",PORTAL_GROUND_FIRE_START);
		setBool("PORTAL_GROUND_FIRE_END",PORTAL_GROUND_FIRE_END);
		setBool("DEPENCE_GROUND_EYE_START01",DEPENCE_GROUND_EYE_START01);
		setBool("DEPENCE_GROUND_EYE_END01",DEPENCE_GROUND_EYE_END01);
		setBool("DEPENCE_GROUND_EYE_START02",DEPENCE_GROUND_EYE_START02);
		setBool("DEPENCE_GROUND_EYE_END02",DEPENCE_GROUND_EYE_END02);
		
		setBool("door_depence",door_depence);
		setBool("ON_SWIM",ON_SWIM);
		setBool("PAPER_WATER01_READ",PAPER_WATER01_READ);
		setBool ("PAPER_WATER02_READ",PAPER_WATER02_READ);
		setBool("door_water",door_water);
		setBool("WALL_WATER_LAST_RIGHT",WALL_WATER_LAST_RIGHT);
		setBool("IN_WATER",IN_WATER);
		setBool("OUT_WATER",OUT_WATER);
		setBool("QUIZ_LAST_OPEN", QUIZ_LAST_OPEN);
		setBool("ADMIN_QUIZ_HINT_LAST",ADMIN_QUIZ_HINT_LAST);
		setBool("ADMIN_QUIZ_ANSWER_LAST",ADMIN_QUIZ_ANSWER_LAST);
		setBool("GAME_END",GAME_END);

		// These two numeric values are written after all the flags. Their order among the Set
		// calls does not matter, because each has its own key.
		EncryptedPlayerPrefs.SetInt("ZOMBIE_KILL",ZOMBIE_KILL);
		// This is the only SetFloat call in Save. Load reads it with GetFloat under the same key.
		EncryptedPlayerPrefs.SetFloat("ground_x",ground_x);

		#region 
		// The 25 mission flags are written in numeric order, each under its own field name.
		setBool("MISSION01",MISSION01);
		setBool("MISSION02",MISSION02);
		setBool("MISSION03",MISSION03);
		setBool("MISSION04",MISSION04);
		setBool("MISSION05",MISSION05);
		setBool("MISSION06",MISSION06);
		setBool("MISSION07",MISSION07);

		setBool("MISSION08",MISSION08);
		setBool("MISSION09",MISSION09);
		setBool("MISSION10",MISSION10);
		setBool("MISSION11",MISSION11);
		setBool("MISSION12",MISSION12);
		setBool("MISSION13",MISSION13);
		setBool("MISSION14",MISSION14);

		setBool("MISSION15", MISSION15);
		setBool("MISSION16", MISSION16);
		setBool("MISSION17", MISSION17);
		setBool("MISSION18", MISSION18);
		setBool("MISSION19", MISSION19);
		setBool("MISSION20", MISSION20);
		setBool("MISSION21", MISSION21);


		setBool("MISSION22", MISSION22);
		setBool("MISSION23", MISSION23);
		setBool("MISSION24", MISSION24);
		setBool("MISSION25", MISSION25);

		#endregion

		// The consumable counts are stored as ints. Load falls back to the current counts when
		// these keys are missing.
		EncryptedPlayerPrefs.SetInt("ITEM", ITEM);
		EncryptedPlayerPrefs.SetInt("GOLD_ITEM", GOLD_ITEM);
		EncryptedPlayerPrefs.SetInt("AUTO_ITEM", AUTO_ITEM);

		// These are six hat and six JUNJANG flags, one of each per colour, persisted like the
		// other flags.
		setBool("RED_GIFT_HAT", RED_GIFT_HAT);
		setBool("RED_GIFT_JUNJANG", RED_GIFT_JUNJANG);
		setBool("ORANGE_GIFT_HAT", ORANGE_GIFT_HAT);
		setBool("ORANGE_GIFT_JUNJANG", ORANGE_GIFT_JUNJANG);
		setBool("YELLO_GIFT_HAT", YELLO_GIFT_HAT);
		setBool("YELLO_GIFT_JUNJANG", YELLO_GIFT_JUNJANG);
		setBool("GREEN_GIFT_HAT", GREEN_GIFT_HAT);
		setBool("GREEN_GIFT_JUNJANG", GREEN_GIFT_JUNJANG);
		setBool("BLUE_GIFT_HAT", BLUE_GIFT_HAT);
		setBool("BLUE_GIFT_JUNJANG", BLUE_GIFT_JUNJANG);
		setBool("PURPLE_GIFT_HAT", PURPLE_GIFT_HAT);
		setBool("PURPLE_GIFT_JUNJANG", PURPLE_GIFT_JUNJANG);
		setBool("NO_ADS", NO_ADS);
		// REFUND_MOVIE_SEE_NUM is a counter, so it is written with SetInt, not setBool.
		EncryptedPlayerPrefs.SetInt("REFUND_MOVIE_SEE_NUM", REFUND_MOVIE_SEE_NUM);
	}

	/// <summary>
	/// Each wave clear condition starts at 25. Save and Load skip these fields, so changes to them
	/// last only until ResetWaveMon runs or the process ends.
	/// </summary>
	public static int WAVE01_CLEAR_CONDITION = 25;
	public static int WAVE02_CLEAR_CONDITION = 25;
	public static int WAVE03_CLEAR_CONDITION = 25;

	/// <summary>
	/// Mission flags start false. Save and Load each handle all 25.
	/// </summary>
	public static bool MISSION01 = false;
	public static bool MISSION02 = false;
	public static bool MISSION03 = false;
	public static bool MISSION04 = false;
	public static bool MISSION05 = false;
	public static bool MISSION06 = false;
	public static bool MISSION07 = false;
	public static bool MISSION08 = false;
	public static bool MISSION09 = false;
	public static bool MISSION10 = false;
	public static bool MISSION11 = false;
	public static bool MISSION12 = false;
	public static bool MISSION13 = false;
	public static bool MISSION14 = false;
	public static bool MISSION15 = false;
	public static bool MISSION16 = false;
	public static bool MISSION17 = false;
	public static bool MISSION18 = false;
	public static bool MISSION19 = false;
	public static bool MISSION20 = false;
	public static bool MISSION21 = false;
	public static bool MISSION22 = false;
	public static bool MISSION23 = false;
	public static bool MISSION24 = false;
	public static bool MISSION25 = false;

	/// <summary>
	/// Gift flags start false and persist through setBool.
	/// </summary>
	public static bool RED_GIFT_HAT = false;
	public static bool RED_GIFT_JUNJANG = false;
	public static bool ORANGE_GIFT_HAT = false;
	public static bool ORANGE_GIFT_JUNJANG = false;
	public static bool YELLO_GIFT_HAT = false;
	public static bool YELLO_GIFT_JUNJANG = false;
	public static bool GREEN_GIFT_HAT = false;
	public static bool GREEN_GIFT_JUNJANG = false;
	public static bool BLUE_GIFT_HAT = false;
	public static bool BLUE_GIFT_JUNJANG = false;
	public static bool PURPLE_GIFT_HAT = false;
	public static bool PURPLE_GIFT_JUNJANG = false;

	/// <summary>
	/// NO_ADS starts false and is saved and loaded like the other flags.
	/// </summary>
	public static bool NO_ADS = false;

	/// <summary>
	/// This counter starts at 0 and falls back to its current value in Load when no key exists.
	/// </summary>
	public static int REFUND_MOVIE_SEE_NUM = 0;
	/// <summary>
	/// Restores all three wave clear conditions to 25, their starting value. Because Save and Load
	/// skip these fields, a Load does not undo any change to them; this method does.
	/// </summary>
	public static void ResetWaveMon()
	{
		WAVE01_CLEAR_CONDITION = 25;
		WAVE02_CLEAR_CONDITION = 25;
		WAVE03_CLEAR_CONDITION = 25;
	}

	/// <summary>
	/// These flags are runtime-only. Save and Load do not touch them, so they keep their in-memory
	/// values across a Load.
	/// </summary>
	public static bool PORTAL_MOVING = false;
	public static bool TALK = false;
	public static bool EARN = false;
	
	/// <summary>
	/// Reads back every key Save writes. Strings, ints, the float and the long totals fall back to
	/// the field's current value when a key is missing, so on a first run they keep their
	/// initializers. Flags fall back to 0 and so become false, whatever they held before.
	/// Assignments happen one by one, so if a long.Parse throws, fields earlier in the method
	/// already hold loaded values and later ones are unchanged.
	/// </summary>
	public static void Load()
	{
		// Passing the field itself as the default means a missing key leaves the field exactly as
		// it was.
		DDANG_NAME = EncryptedPlayerPrefs.GetString("DDANG_NAME", DDANG_NAME);
		GROUP_NAME = EncryptedPlayerPrefs.GetString("GROUP_NAME", GROUP_NAME);
		JAIL_CAUSE = EncryptedPlayerPrefs.GetString("JAIL_CAUSE", JAIL_CAUSE);
		CLOTH_STATE = EncryptedPlayerPrefs.GetString("CLOTH_STATE", CLOTH_STATE);
		// The fallback is the current Money as text, so a missing key parses back to the unchanged
		// value. Stored text that long.Parse cannot read throws here, and the rest of Load does
		// not run.
		Money =  long.Parse(EncryptedPlayerPrefs.GetString("Money", string.Empty + Money));
		ME_LEVEL = EncryptedPlayerPrefs.GetInt("ME_LEVEL", ME_LEVEL);
		RED_LEVEL = EncryptedPlayerPrefs.GetInt("RED_LEVEL", RED_LEVEL);
		ORANGE_LEVEL = EncryptedPlayerPrefs.GetInt("ORANGE_LEVEL", ORANGE_LEVEL);
		YELLO_LEVEL = EncryptedPlayerPrefs.GetInt("YELLO_LEVEL", YELLO_LEVEL);
		GREEN_LEVEL = EncryptedPlayerPrefs.GetInt("GREEN_LEVEL", GREEN_LEVEL);
		BLUE_LEVEL = EncryptedPlayerPrefs.GetInt("BLUE_LEVEL", BLUE_LEVEL);
		PURPLE_LEVEL = EncryptedPlayerPrefs.GetInt("PURPLE_LEVEL", PURPLE_LEVEL);

		pm = EncryptedPlayerPrefs.GetString("pm", pm);
		hour = EncryptedPlayerPrefs.GetInt("hour", hour);
		min = EncryptedPlayerPrefs.GetInt("min", min);


		// Same round-trip as Money: the current total as text is the fallback, so 0 on a first run
		// parses back to 0.
		total_red_earn_amount =  long.Parse(EncryptedPlayerPrefs.GetString("total_red_earn_amount", string.Empty + total_red_earn_amount));
		total_orange_earn_amount =  long.Parse(EncryptedPlayerPrefs.GetString("total_orange_earn_amount", string.Empty + total_orange_earn_amount));
		total_yello_earn_amount =  long.Parse(EncryptedPlayerPrefs.GetString("total_yello_earn_amount", string.Empty + total_yello_earn_amount));
		total_green_earn_amount =  long.Parse(EncryptedPlayerPrefs.GetString("total_green_earn_amount", string.Empty + total_green_earn_amount));
		total_blue_earn_amount =  long.Parse(EncryptedPlayerPrefs.GetString("total_blue_earn_amount", string.Empty + total_blue_earn_amount));
		total_purple_earn_amount =  long.Parse(EncryptedPlayerPrefs.GetString("total_purple_earn_amount", string.Empty + total_purple_earn_amount));

		
		// Flags are read with default 0, so a missing key yields false through getBool rather than
		// keeping the field's current value.
		BASE_T = getBool(EncryptedPlayerPrefs.GetInt("BASE_T",0));
		KEY01 = getBool(EncryptedPlayerPrefs.GetInt("KEY01",0));
		HOUSE01 = getBool(EncryptedPlayerPrefs.GetInt("HOUSE01",0));
		
		GUN01 = getBool(EncryptedPlayerPrefs.GetInt("GUN01",0));
		GUN02 = getBool(EncryptedPlayerPrefs.GetInt("GUN02",0));
		GUN03 = getBool(EncryptedPlayerPrefs.GetInt("GUN03",0));
		GUN04 = getBool(EncryptedPlayerPrefs.GetInt("GUN04",0));
		
		GITBAL = getBool(EncryptedPlayerPrefs.GetInt("GITBAL",0));
		SHEEP = getBool(EncryptedPlayerPrefs.GetInt("SHEEP",0));
		
		KEY02 = getBool(EncryptedPlayerPrefs.GetInt("KEY02",0));
		KOK = getBool(EncryptedPlayerPrefs.GetInt("KOK",0));
		ROCKET = getBool(EncryptedPlayerPrefs.GetInt("ROCKET",0));
		KEY03 = getBool(EncryptedPlayerPrefs.GetInt("KEY03",0));
		JANDI_MACHINE = getBool(EncryptedPlayerPrefs.GetInt("JANDI_MACHINE",0));
		DRILL = getBool(EncryptedPlayerPrefs.GetInt("DRILL",0));
		
		KEY_DEPENCE_DOOR = getBool(EncryptedPlayerPrefs.GetInt("KEY_DEPENCE_DOOR",0));
		
		SIT_AVILATY = getBool(EncryptedPlayerPrefs.GetInt("SIT_AVILATY",0));
		SWIM_AVILATY = getBool(EncryptedPlayerPrefs.GetInt("SWIM_AVILATY",0));
		
		ZONE = getBool(EncryptedPlayerPrefs.GetInt("ZONE",0));
		KEY_WATER_DOOR = getBool(EncryptedPlayerPrefs.GetInt("KEY_WATER_DOOR",0));
		HELMET = getBool(EncryptedPlayerPrefs.GetInt("HELMET",0));
		ZONE_RED = getBool(EncryptedPlayerPrefs.GetInt("ZONE_RED",0));

		PAPER_ZOMBIE01_READ = getBool(EncryptedPlayerPrefs.GetInt("PAPER_ZOMBIE01_READ",0));
		PAPER_ZOMBIE02_READ = getBool(EncryptedPlayerPrefs.GetInt("PAPER_ZOMBIE02_READ",0));
		PAPER_ZOMBIE03_READ = getBool(EncryptedPlayerPrefs.GetInt("PAPER_ZOMBIE03_READ",0));
		PAPER_ZOMBIE04_READ = getBool(EncryptedPlayerPrefs.GetInt("PAPER_ZOMBIE04_READ",0));
		
		PAPER_PORTAL_READ =getBool(EncryptedPlayerPrefs.GetInt("PAPER_PORTAL_READ" , 0));
		PAPER_DEPENCE01_READ = getBool(EncryptedPlayerPrefs.GetInt("PAPER_DEPENCE01_READ", 0));
		PAPER_DEPENCE_LAST_READ = getBool (EncryptedPlayerPrefs.GetInt("PAPER_DEPENCE_LAST_READ",0));
		
		WALL01_BREAK = getBool(EncryptedPlayerPrefs.GetInt("WALL01_BREAK" , 0));
		
		WALL02_RIGHT = getBool(EncryptedPlayerPrefs.GetInt ("WALL02_RIGHT", 0));
		
		WALL03_RIGHT = getBool (EncryptedPlayerPrefs.GetInt("WALL03_RIGHT", 0)); 
		WALL04_RIGHT = getBool(EncryptedPlayerPrefs.GetInt("WALL04_RIGHT",0));
		
		WALL_WATER_BREAK = getBool(EncryptedPlayerPrefs.GetInt("WALL_WATER_BREAK", 0));
		
		BOSS_Z = getBool (EncryptedPlayerPrefs.GetInt("BOSS_Z" , 0));
		HONGSU_ESCAPE = getBool (EncryptedPlayerPrefs.GetInt("HONGSU_ESCAPE", 0));
		
		CAVE_ENTER_BREAK = getBool( EncryptedPlayerPrefs.GetInt ("CAVE_ENTER_BREAK", 0)); 
		CAVE02= getBool (EncryptedPlayerPrefs.GetInt("CAVE02", 0));
		CAVE03 = getBool (EncryptedPlayerPrefs.GetInt("CAVE03", 0));
		CAVE04 = getBool (EncryptedPlayerPrefs.GetInt("CAVE04", 0));
		CAVE05 = getBool (EncryptedPlayerPrefs.GetInt("CAVE05", 0));
		MEET_CAVE_IN_GIRL = getBool(EncryptedPlayerPrefs.GetInt("MEET_CAVE_IN_GIRL" ,0));
		
		MEET_ZOMBIE_MASTER = getBool(EncryptedPlayerPrefs.GetInt("MEET_ZOMBIE_MASTER", 0));
		
		WALL01_P_BREAK = getBool(EncryptedPlayerPrefs.GetInt("WALL01_P_BREAK", 0));
		
		ON_TOWER = getBool(EncryptedPlayerPrefs.GetInt("ON_TOWER", 0));
		DEPENCE_WAVE_ING = getBool(EncryptedPlayerPrefs.GetInt("DEPENCE_WAVE_ING", 0));
		// This counter falls back to its current value, which is 1 on a first run, instead of the
		// flags' 0.
		DEPENCE_WAVE_NUM = EncryptedPlayerPrefs.GetInt("DEPENCE_WAVE_NUM", DEPENCE_WAVE_NUM);
		wall_depence_zombie_left = getBool(EncryptedPlayerPrefs.GetInt("wall_depence_zombie_left", 0));
		ON_SHEEP = getBool(EncryptedPlayerPrefs.GetInt("ON_SHEEP", 0));
		ON_JANDI_MACHINE = getBool(EncryptedPlayerPrefs.GetInt("ON_JANDI_MACHINE", 0));
	
		
		MANHOLE_OPNE = getBool(EncryptedPlayerPrefs.GetInt("MANHOLE_OPNE" , 0));
		
		// Three flags are loaded on one line; each still uses its own key and the 0 default.
		HOLE01 = getBool(EncryptedPlayerPrefs.GetInt("HOLE01",0));HOLE02 = getBool(EncryptedPlayerPrefs.GetInt("HOLE02", 0)); HOLE03 = getBool(EncryptedPlayerPrefs.GetInt("HOLE03", 0));
		HOLE04 = getBool(EncryptedPlayerPrefs.GetInt("HOLE04" , 0)); HOLE05 = getBool(EncryptedPlayerPrefs.GetInt("HOLE05" , 0)) ;HOLE06 = getBool(EncryptedPlayerPrefs.GetInt("HOLE06" ,0));
		HOLE_LEFT = getBool(EncryptedPlayerPrefs.GetInt("HOLE_LEFT" , 0));
		
		QUIZ_OPEN = getBool(EncryptedPlayerPrefs.GetInt("QUIZ_OPEN" , 0));
		ADMIN_QUIZ_HINT = getBool(EncryptedPlayerPrefs.GetInt("ADMIN_QUIZ_HINT", 0));
		ADMIN_QUIZ_ANSWER = getBool(EncryptedPlayerPrefs.GetInt("ADMIN_QUIZ_ANSWER" , 0));
		
		WALL_RIGHT_BOOSTERZONE = getBool(EncryptedPlayerPrefs.GetInt("WALL_RIGHT_BOOSTERZONE",0));
		
		ZOMBIE_GROUND_FIRE_START = getBool(EncryptedPlayerPrefs.GetInt("ZOMBIE_GROUND_FIRE_START" , 0));
		ZOMBIE_GROUND_FIRE_END = getBool(EncryptedPlayerPrefs.GetInt("ZOMBIE_GROUND_FIRE_END", 0));
		PORTAL_GROUND_FIRE_START = getBool(EncryptedPlayerPrefs.GetInt("PORTAL_GROUND_FIRE_START",0));
		PORTAL_GROUND_FIRE_END = getBool(EncryptedPlayerPrefs.GetInt("PORTAL_GROUND_FIRE_END",0));
		DEPENCE_GROUND_EYE_START01	 = getBool(EncryptedPlayerPrefs.GetInt("DEPENCE_GROUND_EYE_START01" , 0));
		DEPENCE_GROUND_EYE_END01 = getBool(EncryptedPlayerPrefs.GetInt("DEPENCE_GROUND_EYE_END01",0));
		DEPENCE_GROUND_EYE_START02 = getBool(EncryptedPlayerPrefs.GetInt("DEPENCE_GROUND_EYE_START02",0));
		DEPENCE_GROUND_EYE_END02 = getBool(EncryptedPlayerPrefs.GetInt("DEPENCE_GROUND_EYE_END02",0));
		
		door_depence = getBool(EncryptedPlayerPrefs.GetInt("door_depence", 0));
		
		ON_SWIM = getBool(EncryptedPlayerPrefs.GetInt("ON_SWIM",0));
		PAPER_WATER01_READ = getBool(EncryptedPlayerPrefs.GetInt("PAPER_WATER01_READ",0));
		PAPER_WATER02_READ = getBool(EncryptedPlayerPrefs.GetInt("PAPER_WATER02_READ",0));
		door_water = getBool(EncryptedPlayerPrefs.GetInt("door_water",0));
		WALL_WATER_LAST_RIGHT = getBool(EncryptedPlayerPrefs.GetInt("WALL_WATER_LAST_RIGHT" , 0));
		IN_WATER = getBool(EncryptedPlayerPrefs.GetInt("IN_WATER",0));
		OUT_WATER = getBool(EncryptedPlayerPrefs.GetInt("OUT_WATER",0));
		QUIZ_LAST_OPEN = getBool(EncryptedPlayerPrefs.GetInt("QUIZ_LAST_OPEN",0));
		ADMIN_QUIZ_HINT_LAST = getBool(EncryptedPlayerPrefs.GetInt("ADMIN_QUIZ_HINT_LAST" , 0));
		ADMIN_QUIZ_ANSWER_LAST = getBool(EncryptedPlayerPrefs.GetInt("ADMIN_QUIZ_ANSWER_LAST" , 0));
		GAME_END = getBool(EncryptedPlayerPrefs.GetInt("GAME_END", 0));
		
		// ZOMBIE_KILL keeps its current count when its key is absent.
		ZOMBIE_KILL = EncryptedPlayerPrefs.GetInt("ZOMBIE_KILL",ZOMBIE_KILL);
		// ground_x keeps its current float, 0 on a first run, when its key is absent.
		ground_x = EncryptedPlayerPrefs.GetFloat("ground_x",ground_x);

		// All 25 mission flags reset to false on Load when their keys are missing.
		MISSION01 = getBool(EncryptedPlayerPrefs.GetInt("MISSION01", 0));
		MISSION02 = getBool(EncryptedPlayerPrefs.GetInt("MISSION02", 0));
		MISSION03 = getBool(EncryptedPlayerPrefs.GetInt("MISSION03", 0));
		MISSION04 = getBool(EncryptedPlayerPrefs.GetInt("MISSION04", 0));
		MISSION05 = getBool(EncryptedPlayerPrefs.GetInt("MISSION05", 0));
		MISSION06 = getBool(EncryptedPlayerPrefs.GetInt("MISSION06", 0));
		MISSION07 = getBool(EncryptedPlayerPrefs.GetInt("MISSION07", 0));

		MISSION08 = getBool(EncryptedPlayerPrefs.GetInt("MISSION08", 0));
		MISSION09 = getBool(EncryptedPlayerPrefs.GetInt("MISSION09", 0));
		MISSION10 = getBool(EncryptedPlayerPrefs.GetInt("MISSION10", 0));
		MISSION11 = getBool(EncryptedPlayerPrefs.GetInt("MISSION11", 0));
		MISSION12 = getBool(EncryptedPlayerPrefs.GetInt("MISSION12", 0));
		MISSION13 = getBool(EncryptedPlayerPrefs.GetInt("MISSION13", 0));
		MISSION14 = getBool(EncryptedPlayerPrefs.GetInt("MISSION14", 0));

		MISSION15 = getBool(EncryptedPlayerPrefs.GetInt("MISSION15", 0));
		MISSION16 = getBool(EncryptedPlayerPrefs.GetInt("MISSION16", 0));
		MISSION17 = getBool(EncryptedPlayerPrefs.GetInt("MISSION17", 0));
		MISSION18 = getBool(EncryptedPlayerPrefs.GetInt("MISSION18", 0));
		MISSION19 = getBool(EncryptedPlayerPrefs.GetInt("MISSION19", 0));
		MISSION20 = getBool(EncryptedPlayerPrefs.GetInt("MISSION20", 0));
		MISSION21 = getBool(EncryptedPlayerPrefs.GetInt("MISSION21", 0));

		MISSION22 = getBool(EncryptedPlayerPrefs.GetInt("MISSION22", 0));
		MISSION23 = getBool(EncryptedPlayerPrefs.GetInt("MISSION23", 0));
		MISSION24 = getBool(EncryptedPlayerPrefs.GetInt("MISSION24", 0));
		MISSION25 = getBool(EncryptedPlayerPrefs.GetInt("MISSION25", 0));


		// On a first run these keep their initializers: 3, 1 and 3.
		ITEM = EncryptedPlayerPrefs.GetInt("ITEM", ITEM);
		GOLD_ITEM = EncryptedPlayerPrefs.GetInt("GOLD_ITEM", GOLD_ITEM);
		AUTO_ITEM = EncryptedPlayerPrefs.GetInt("AUTO_ITEM", AUTO_ITEM);


		// Gift flags mirror the order used in Save, although only the key strings matter for
		// matching.
		RED_GIFT_HAT = getBool(EncryptedPlayerPrefs.GetInt("RED_GIFT_HAT", 0));
		RED_GIFT_JUNJANG = getBool(EncryptedPlayerPrefs.GetInt("RED_GIFT_JUNJANG", 0));
		ORANGE_GIFT_HAT = getBool(EncryptedPlayerPrefs.GetInt("ORANGE_GIFT_HAT", 0));
		ORANGE_GIFT_JUNJANG = getBool(EncryptedPlayerPrefs.GetInt("ORANGE_GIFT_JUNJANG", 0));
		YELLO_GIFT_HAT = getBool(EncryptedPlayerPrefs.GetInt("YELLO_GIFT_HAT", 0));
		YELLO_GIFT_JUNJANG = getBool(EncryptedPlayerPrefs.GetInt("YELLO_GIFT_JUNJANG", 0));
		GREEN_GIFT_HAT = getBool(EncryptedPlayerPrefs.GetInt("GREEN_GIFT_HAT", 0));
		GREEN_GIFT_JUNJANG = getBool(EncryptedPlayerPrefs.GetInt("GREEN_GIFT_JUNJANG", 0));
		BLUE_GIFT_HAT = getBool(EncryptedPlayerPrefs.GetInt("BLUE_GIFT_HAT", 0));
		BLUE_GIFT_JUNJANG = getBool(EncryptedPlayerPrefs.GetInt("BLUE_GIFT_JUNJANG", 0));
		PURPLE_GIFT_HAT = getBool(EncryptedPlayerPrefs.GetInt("PURPLE_GIFT_HAT", 0));
		PURPLE_GIFT_JUNJANG = getBool(EncryptedPlayerPrefs.GetInt("PURPLE_GIFT_JUNJANG", 0));
		NO_ADS = getBool(EncryptedPlayerPrefs.GetInt("NO_ADS", 0));
		// REFUND_MOVIE_SEE_NUM is the last value read. It falls back to its current count, 0 on a
		// first run.
		REFUND_MOVIE_SEE_NUM = EncryptedPlayerPrefs.GetInt("REFUND_MOVIE_SEE_NUM", REFUND_MOVIE_SEE_NUM);
	}

	/// <summary>
	/// IN_GUN_HOUSE and JAIL_FOR_SEA are neither saved nor loaded, so they start false in each new
	/// process.
	/// </summary>
	public static bool IN_GUN_HOUSE = false;

	public static bool JAIL_FOR_SEA = false;

	/// <summary>
	/// These are the starting consumable counts. As static field initializers, they are set before
	/// Load first reads them as fallbacks.
	/// </summary>
	public static int ITEM = 3;
	public static int GOLD_ITEM = 1;
	public static int AUTO_ITEM = 3;

	/// <summary>
	/// Booster flags are runtime-only and start false in each new process.
	/// </summary>
	public static bool BOOSTER_TIME = false;
	public static bool GOLD_BOOSTER_TIME = false;
	public static bool AUTO_BOOSTER_TIME = false;


	/// <summary>
	/// ZONE_USE and ZONE_RED_USE are in-memory only. They are separate from the persisted ZONE and
	/// ZONE_RED flags.
	/// </summary>
	public static bool ZONE_USE = false;
	public static bool ZONE_RED_USE = false;

	/// <summary>
	/// LAST_UPDATE starts true and is neither saved nor loaded.
	/// </summary>
	public static bool LAST_UPDATE = true;
	/// <summary>
	/// This method has an empty body, so calling it changes no state.
	/// </summary>
	public static void Nothing()
	{
	
	}
}
