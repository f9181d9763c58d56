using UnityEngine;

public class Constants
{
	public const float MIN_FPS_LIMIT_FOR_MED_QUALITY = 40;
	
	public const int 	GRAPHIC_VERSION					= 1;
	public const int 	VERSION_CODE_INT				= 5;
	public const string GOOGLE_PLAY_LIC_KEY				= "YOUR_GOOGLE_PLAY_LICENSE_KEY";
	
	public static float[]	ShadowDistances				= new float[] { 33,		58 };  
	                                                                                                                                                                                                                                                                                                  
	public static float		KMH_TO_MILES             	= 0.62f;
	public static eAds[]	ADS							= new eAds[] { eAds.ChartBoost, eAds.UnityAds, eAds.Admob };
	
	
	public static string 	VERSION_CODE 				= VERSION_CODE_INT+"";
	public static string[] 	IAPS						= new string[] { IAP_CAR_RAMMER, IAP_CAR_RACECAR, IAP_CAR_FIRETRUCK, IAP_CAR_BLUR, IAP_CAR_HERMES, IAP_CAR_PACK_1, IAP_COIN_PACK_SMALL, IAP_COIN_PACK_MEDIUM, IAP_COIN_PACK_LARGE, IAP_DOUBLE_PART, IAP_DOUBLE_COINS, IAP_PRICE_CUTTER, IAP_MAP_DESERT, IAP_MAP_MOUNTAIN, IAP_MAP_ARCTIC };
	
	#region AdID
	public const string 	ADMOB_STATIC_FULL_SCREEN_AD_ID				= "YOUR_ADMOB_FULL_SCREEN_AD_ID";
	public const string		ADMOB_BANNER_AD_ID							= "YOUR_ADMOB_BANNER_AD_ID";
	public const string		ADMOB_VIDEO_AD_ID							= "YOUR_ADMOB_VIDEO_AD_ID";
	public const string 	UNITY_GAME_ID								= "YOUR_UNITY_GAME_ID";
	#endregion  
	public const float FULLSCREEN_AD_TIMER							= 90;
	public const float INGAME_FULLSCREEN_AD_TIMER					= 120;
	public const float FULLSCREEN_AD_MIN_DISTANCE					= 750;
	public const float FREE_COIN_MIN_DISTANCE_KM					= 5f;
	public const float ADMOB_BANNER_REFRESH_TIME					= 180f;
	public const float ADMOB_BANNER_REFRESH_TIME_INGAME				= 360f;
#region IAP 
	#region VEHICLE	
	public const string	IAP_CAR_RAMMER							= "com.pelrinia.car_rammer";
	public const string	IAP_CAR_RACECAR							= "com.pelrinia.car_racecar";
	public const string	IAP_CAR_FIRETRUCK						= "com.pelrinia.car_firetruck";
	public const string	IAP_CAR_BLUR							= "com.pelrinia.car_blur";
	public const string	IAP_CAR_PACK_1							= "com.pelrinia.car_pack_1";
	public const string	IAP_CAR_HERMES							= "com.pelrinia.car_hermes";
	
	#endregion  
	#region COIN	
	public const string	IAP_COIN_PACK_SMALL						= "com.pelrinia.small_coin_pack";
	public const string	IAP_COIN_PACK_MEDIUM 					= "com.pelrinia.medium_coin_pack";	
	public const string	IAP_COIN_PACK_LARGE 					= "com.pelrinia.large_coin_pack";
	#endregion  
	#region BONUS_ITEM	
	public const string	IAP_DOUBLE_PART 						= "com.pelrinia.double_part";
	public const string	IAP_DOUBLE_COINS 						= "com.pelrinia.double_coins";
	public const string	IAP_PRICE_CUTTER						= "com.pelrinia.price_cutter";
	#endregion  
	#region MAP	
	public const string	IAP_MAP_DESERT 							= "com.pelrinia.map_desert";
	public const string	IAP_MAP_MOUNTAIN 						= "com.pelrinia.map_mountain";
	public const string	IAP_MAP_ARCTIC							= "com.pelrinia.map_arctic";
	#endregion  
#endregion  
	
	
#region LEADERBOARD
	#if UNITY_IOS
		public const string 	LEADERBOARD_ONE_WAY_CITY			= "LDBID_ONE_WAY_CITY";
		public const string 	LEADERBOARD_TWO_WAY_CITY			= "LDBID_TWO_WAY_CITY";
		public const string 	LEADERBOARD_ONE_WAY_DESERT			= "LDBID_ONE_WAY_DESERT";
		public const string 	LEADERBOARD_TWO_WAY_DESERT			= "LDBID_TWO_WAY_DESERT";
		public const string 	LEADERBOARD_ONE_WAY_HILL			= "LDBID_ONE_WAY_HILL";
		public const string 	LEADERBOARD_TWO_WAY_HILL			= "LDBID_TWO_WAY_HILL";
		public const string 	LEADERBOARD_ONE_WAY_ARCTIC			= "LDBID_ONE_WAY_ARCTIC";
		public const string 	LEADERBOARD_TWO_WAY_ARCTIC			= "LDBID_TWO_WAY_ARCTIC";
		public const string 	LEADERBOARD_TIME_TRIAL_CITY			= "LDBID_TIME_TRIAL_CITY";
		public const string 	LEADERBOARD_TIME_TRIAL_DESERT		= "LDBID_TIME_TRIAL_DESERT";
		public const string 	LEADERBOARD_TIME_TRIAL_HILL			= "LDBID_TIME_TRIAL_HILL";
		public const string 	LEADERBOARD_TIME_TRIAL_ARCTIC		= "LDBID_TIME_TRIAL_ARCTIC";
	#else	
		public const string 	LEADERBOARD_ONE_WAY_CITY			= "CgkI_b2Uje0dEAIQHw"; //City One way
		public const string 	LEADERBOARD_TWO_WAY_CITY			= "CgkI_b2Uje0dEAIQIA"; //City Two way
		public const string 	LEADERBOARD_ONE_WAY_DESERT			= "CgkI_b2Uje0dEAIQIQ"; //Desert One way
		public const string 	LEADERBOARD_TWO_WAY_DESERT			= "CgkI_b2Uje0dEAIQIg"; //Desert Two way
		public const string 	LEADERBOARD_ONE_WAY_HILL 			= "CgkI_b2Uje0dEAIQIw"; //Hill	One way
		public const string 	LEADERBOARD_TWO_WAY_HILL			= "CgkI_b2Uje0dEAIQJA"; //Hill	Two way
		public const string 	LEADERBOARD_ONE_WAY_ARCTIC			= "CgkI_b2Uje0dEAIQJg"; //Arctic	One way
		public const string 	LEADERBOARD_TWO_WAY_ARCTIC			= "CgkI_b2Uje0dEAIQJQ"; //Arctic	 Two way
		public const string 	LEADERBOARD_TIME_TRIAL_CITY			= "CgkI_b2Uje0dEAIQJw"; //Time Trial City
		public const string 	LEADERBOARD_TIME_TRIAL_DESERT		= "CgkI_b2Uje0dEAIQKA"; //Time Trial Desert
		public const string 	LEADERBOARD_TIME_TRIAL_HILL			= "CgkI_b2Uje0dEAIQKQ"; //Time Trial Hill
		public const string 	LEADERBOARD_TIME_TRIAL_ARCTIC		= "CgkI_b2Uje0dEAIQKg"; //Time Trial Arctic
	#endif
	private static string[][] leaderboards = new string[][]
	{
		new string[] 
		{ 
			LEADERBOARD_ONE_WAY_CITY, 
			LEADERBOARD_ONE_WAY_DESERT, 
			LEADERBOARD_ONE_WAY_HILL,
			LEADERBOARD_ONE_WAY_ARCTIC
		}
		, new string[] 
		{ 
			LEADERBOARD_TWO_WAY_CITY, 
			LEADERBOARD_TWO_WAY_DESERT, 
			LEADERBOARD_TWO_WAY_HILL,
			LEADERBOARD_TWO_WAY_ARCTIC
		}
		, new string[] 
		{ 
			LEADERBOARD_TIME_TRIAL_CITY, 
			LEADERBOARD_TIME_TRIAL_DESERT,
			LEADERBOARD_TIME_TRIAL_HILL,
			LEADERBOARD_TIME_TRIAL_ARCTIC
		}
	};
#endregion
#region ACHIEVEMENT
	#if UNITY_IOS
		public const string 	ACHIEVEMENT_DRIVE_10_KM						= "ACHID_DRIVE_10_KM"; 							//10KM
		public const string 	ACHIEVEMENT_DRIVE_100_KM					= "ACHID_DRIVE_100_KM"; 							//100KM
		public const string 	ACHIEVEMENT_DRIVE_1000_KM					= "ACHID_DRIVE_1000_KM"; 							//1000KM
		public const string 	ACHIEVEMENT_BUY_1_CAR						= "ACHID_BUY_1_CAR"; 							//1 Car
		public const string 	ACHIEVEMENT_BUY_4_CAR						= "ACHID_BUY_4_CAR"; 							//4 Car
		public const string 	ACHIEVEMENT_BUY_8_CAR						= "ACHID_BUY_8_CAR"; 							//8 Car
		public const string 	ACHIEVEMENT_BUY_1_PREMIUM_CAR				= "ACHID_BUY_1_PREMIUM_CAR"; 							//1 premium
		public const string 	ACHIEVEMENT_UNLOCK_CAR_CLASS				= "ACHID_UNLOCK_CAR_CLASS";
		public const string 	ACHIEVEMENT_BUY_1_MAP						= "ACHID_BUY_1_MAP";
		public const string 	ACHIEVEMENT_BUY_ALL_MUSCLE_CAR				= "ACHID_BUY_ALL_MUSCLE_CAR";
		public const string 	ACHIEVEMENT_BUY_ALL_CITY_CAR				= "ACHID_BUY_ALL_CITY_CAR";
		public const string 	ACHIEVEMENT_BUY_ALL_RACE_CAR				= "ACHID_BUY_ALL_RACE_CAR";
		public const string 	ACHIEVEMENT_BUY_ALL_SPORT_CAR				= "ACHID_BUY_ALL_SPORT_CAR";
		public const string 	ACHIEVEMENT_EVANDE_50_OBS					= "ACHID_EVANDE_50_OBS";
		public const string 	ACHIEVEMENT_EVANDE_500_OBS					= "ACHID_EVANDE_500_OBS";
		public const string 	ACHIEVEMENT_EVANDE_1000_OBS					= "ACHID_EVANDE_1000_OBS";
		public const string 	ACHIEVEMENT_KICK_OUT_5_CARS					= "ACHID_KICK_OUT_5_CARS";
		public const string 	ACHIEVEMENT_KICK_OUT_50_CARS					= "ACHID_KICK_OUT_50_CARS";
		public const string 	ACHIEVEMENT_KICK_OUT_100_CARS				= "ACHID_KICK_OUT_100_CARS";
		public const string 	ACHIEVEMENT_BUY_ALL_OLD_TIMER_CAR			= "ACHID_BUY_ALL_OLD_TIMER_CAR";
		public const string 	ACHIEVEMENT_COMPLETE_TIME_TRIAL_STAGE_3		= "ACHID_COMPLETE_TIME_TRIAL_STAGE_3";
		public const string 	ACHIEVEMENT_COMPLETE_TIME_TRIAL_STAGE_6		= "ACHID_COMPLETE_TIME_TRIAL_STAGE_6";
		public const string 	ACHIEVEMENT_COMPLETE_TIME_TRIAL_STAGE_10	= "ACHID_COMPLETE_TIME_TRIAL_STAGE_10";
		public const string 	ACHIEVEMENT_BUY_1_CUSTOM_ITEM				= "ACHID_BUY_1_CUSTOM_ITEM";
		public const string 	ACHIEVEMENT_BUY_10_CUSTOM_ITEMS				= "ACHID_BUY_10_CUSTOM_ITEMS";
		public const string 	ACHIEVEMENT_BUY_20_CUSTOM_ITEMS				= "ACHID_BUY_20_CUSTOM_ITEMS";
		public const string 	ACHIEVEMENT_COMPLETE_10_MISSIONS			= "ACHID_COMPLETE_10_MISSIONS";
		public const string 	ACHIEVEMENT_COMPLETE_50_MISSIONS			= "ACHID_COMPLETE_50_MISSIONS";
		public const string 	ACHIEVEMENT_COMPLETE_100_MISSIONS			= "ACHID_COMPLETE_100_MISSIONS";
		public const string 	ACHIEVEMENT_COLLECT_ALL_EASTER_ITEMS		= "ACHID_COLLECT_ALL_EASTER_ITEMS";
	#else	
		public const string 	ACHIEVEMENT_DRIVE_10_KM						= "CgkI_b2Uje0dEAIQAQ";
		public const string 	ACHIEVEMENT_DRIVE_100_KM					= "CgkI_b2Uje0dEAIQAg";
		public const string 	ACHIEVEMENT_DRIVE_1000_KM					= "CgkI_b2Uje0dEAIQAw";

		public const string 	ACHIEVEMENT_BUY_1_CAR						= "CgkI_b2Uje0dEAIQBA";
		public const string 	ACHIEVEMENT_BUY_4_CAR						= "CgkI_b2Uje0dEAIQBQ";
		public const string 	ACHIEVEMENT_BUY_8_CAR						= "CgkI_b2Uje0dEAIQBg";
		public const string 	ACHIEVEMENT_BUY_1_PREMIUM_CAR				= "CgkI_b2Uje0dEAIQBw";
		public const string 	ACHIEVEMENT_UNLOCK_CAR_CLASS				= "CgkI_b2Uje0dEAIQCA";
		public const string 	ACHIEVEMENT_BUY_1_MAP						= "CgkI_b2Uje0dEAIQCQ";
		public const string 	ACHIEVEMENT_BUY_ALL_MUSCLE_CAR				= "CgkI_b2Uje0dEAIQCg";
		public const string 	ACHIEVEMENT_BUY_ALL_CITY_CAR				= "CgkI_b2Uje0dEAIQCw";
		public const string 	ACHIEVEMENT_BUY_ALL_RACE_CAR				= "CgkI_b2Uje0dEAIQDA";
		public const string 	ACHIEVEMENT_BUY_ALL_SPORT_CAR				= "CgkI_b2Uje0dEAIQDQ";
		public const string 	ACHIEVEMENT_EVANDE_50_OBS					= "CgkI_b2Uje0dEAIQDw";
		public const string 	ACHIEVEMENT_EVANDE_500_OBS					= "CgkI_b2Uje0dEAIQEA";
		public const string 	ACHIEVEMENT_EVANDE_1000_OBS					= "CgkI_b2Uje0dEAIQEQ";
		public const string 	ACHIEVEMENT_KICK_OUT_5_CARS					= "CgkI_b2Uje0dEAIQEg";
		public const string 	ACHIEVEMENT_KICK_OUT_50_CARS					= "CgkI_b2Uje0dEAIQEw";
		public const string 	ACHIEVEMENT_KICK_OUT_100_CARS				= "CgkI_b2Uje0dEAIQFA";
		public const string 	ACHIEVEMENT_BUY_ALL_OLD_TIMER_CAR			= "CgkI_b2Uje0dEAIQDg";
		public const string 	ACHIEVEMENT_COMPLETE_TIME_TRIAL_STAGE_3		= "CgkI_b2Uje0dEAIQFQ";
		public const string 	ACHIEVEMENT_COMPLETE_TIME_TRIAL_STAGE_6		= "CgkI_b2Uje0dEAIQFg";
		public const string 	ACHIEVEMENT_COMPLETE_TIME_TRIAL_STAGE_10	= "CgkI_b2Uje0dEAIQFw";
		public const string 	ACHIEVEMENT_BUY_1_CUSTOM_ITEM				= "CgkI_b2Uje0dEAIQGA";
		public const string 	ACHIEVEMENT_BUY_10_CUSTOM_ITEMS				= "CgkI_b2Uje0dEAIQGQ";
		public const string 	ACHIEVEMENT_BUY_20_CUSTOM_ITEMS				= "CgkI_b2Uje0dEAIQGg";
		public const string 	ACHIEVEMENT_COMPLETE_10_MISSIONS			= "CgkI_b2Uje0dEAIQGw";
		public const string 	ACHIEVEMENT_COMPLETE_50_MISSIONS			= "CgkI_b2Uje0dEAIQHA";
		public const string 	ACHIEVEMENT_COMPLETE_100_MISSIONS			= "CgkI_b2Uje0dEAIQHQ";
		public const string 	ACHIEVEMENT_COLLECT_ALL_EASTER_ITEMS		= "CgkI_b2Uje0dEAIQHg";
	#endif
	
	public static System.Collections.Generic.Dictionary<string, int> ACHIEVEMENT_STEPS = new System.Collections.Generic.Dictionary<string, int>()
	{
		{ACHIEVEMENT_BUY_10_CUSTOM_ITEMS, 10}
		,{ACHIEVEMENT_BUY_20_CUSTOM_ITEMS, 20}
		,{ACHIEVEMENT_COMPLETE_10_MISSIONS, 10}
		,{ACHIEVEMENT_COMPLETE_50_MISSIONS, 50}
		,{ACHIEVEMENT_COMPLETE_100_MISSIONS, 100}
		,{ACHIEVEMENT_KICK_OUT_5_CARS,5}
		,{ACHIEVEMENT_KICK_OUT_50_CARS,50}
		,{ACHIEVEMENT_KICK_OUT_100_CARS,100}
		,{ACHIEVEMENT_EVANDE_50_OBS,50}
		,{ACHIEVEMENT_EVANDE_500_OBS,500}
		,{ACHIEVEMENT_EVANDE_1000_OBS,1000}
		,{ACHIEVEMENT_BUY_4_CAR,4}
		,{ACHIEVEMENT_BUY_8_CAR,8}
		,{ACHIEVEMENT_DRIVE_10_KM,10}
		,{ACHIEVEMENT_DRIVE_100_KM,100}
		,{ACHIEVEMENT_DRIVE_1000_KM,1000}
	};
#endregion
	public const string 	STORE_URL 					= "market://details?id=com.pelrinia.highwaytrafficracer";
	public const string 	BUY_MUSIC_URL				= "https://music.example/album/soundtrack";
	
	public const float		RATING_FIRST_DELAY			= 30 * 60; //30 mins	
	public const int		RATING_LATER_REMINDER		= 1;
	public const int		RATING_DEFAULT_REMINDER		= 3;
	public const float		RATING_MIN_DISTANCE			= 1500;
	
	public const int		MAX_CUSTOM_ITEM_PER_CATEGORY			= 50;
	public static string[] 	COLORCODES 								= new string[]{"<color=#FFD800FF>", "<color=#57F140FF>", "<color=#FF3F21FF>"};
	
	public const int		A_B_SAVE_TIME							= 300;
	
	public enum eScenes
	{
		Splash,
		Menu,
		StarterCar,
		Ingame,
	}
	
	public enum eFeatureShowed
	{
		Customization 				= 1,
		CustomCategories 			= 2,
		TimeTrial					= 4,
	}
	
	public enum eTutorial
	{
		SwitchCar,
		SwitchCategory,
		PremiumCar,
		Hud_Tilt,
		Hud_Touch,
		Part,
		FirstCarPurchase,
		Shop,
	}
	
	public enum eControl
	{
		Invalid = -1,
		Touch,
		Tilt,
	}
		
	public enum eLayers
    {
        Default 			= 0,
        TrafficVehicles 	= 8,
        PlayerVehicle 		= 9,
        RoadObject 			= 10,
        PlayerCollider		= 11,
        Train 				= 12,
        Part				= 13,
		
		Max					= 32,
	}
	
	public enum eBonusItems
	{
		DoublePart			= 1,
		DoubleCash 			= 2,
		PriceCutter			= 3,
		PremiumCarPack_1	= 4,
	}
	
	public enum eCoinPacks
	{
		Small 				= 0,
		Medium				= 1,
		Large				= 2,
	}
	
	public enum eGraphicsQuality 
	{
		Invalid				= -1,
		Low					= 0,
		Med					= 1,
		High				= 2,
	}
	
	public enum ePickableObjects
	{
		VehiclePart,
		MapPart,
		Coin,
	}
	
	public enum eAds
	{
		ChartBoost,
		UnityAds,
		Admob,
	}
	
	public enum eVideoRewards
	{
		DoubleReward 		= 1,
		FreeCoin 			= 2,
		DoubleDailyBonus 	= 3,
		SmallOffer			= 4,
		LargeOffer			= 5,
	}
	
	public static string getIAP_Names( string item ){
		for(int i = 0; i < bonusItemIAPs.Length; i++){
			if(bonusItemIAPs[i].purchaseID.CompareTo(item) == 0){
				return bonusItemIAPs[i].itemName;
			}
		}
		
		for(int i = 0; i < vehicleIAPs.Length; i++){
			if(vehicleIAPs[i].purchaseID.CompareTo(item) == 0){
				return vehicleIAPs[i].itemName;
			}
		}
		
		for(int i = 0; i < mapIAPs.Length; i++){
			if(mapIAPs[i].purchaseID.CompareTo(item) == 0){
				return mapIAPs[i].itemName;
			}
		}
		
		for(int i = 0; i < coinpackIAPs.Length; i++){
			if(coinpackIAPs[i].purchaseID.CompareTo(item) == 0){
				return coinpackIAPs[i].itemName;
			}
		}
		
		return "ITEM";
	}
	
	public static bool isConsumableItem( string item ){
		if(item.CompareTo(IAP_COIN_PACK_SMALL) == 0
			|| item.CompareTo(IAP_COIN_PACK_MEDIUM) == 0
			|| item.CompareTo(IAP_COIN_PACK_LARGE) == 0)
		{
			return true;
		}
		
		return false;
	}
	
	public static PurchaseInfo[]	bonusItemIAPs 	= new PurchaseInfo[]
	{
		new PurchaseInfo( (int) eBonusItems.DoubleCash, 		IAP_DOUBLE_COINS, 			"DOUBLE COINS" )
		, new PurchaseInfo( (int) eBonusItems.DoublePart, 		IAP_DOUBLE_PART,			"DOUBLE PARTS" )
		, new PurchaseInfo( (int) eBonusItems.PremiumCarPack_1, IAP_CAR_PACK_1,				"PREMIUM CAR PACK" )
		, new PurchaseInfo( (int) eBonusItems.PriceCutter, 		IAP_PRICE_CUTTER, 			"PRICE CUTTER" )
	};
	
	public static PurchaseInfo[]	vehicleIAPs 	= new PurchaseInfo[]
	{
		new PurchaseInfo( 		0, 						IAP_CAR_RAMMER, 	"PREMIUM CAR - RAMMER")
		, new PurchaseInfo( 	7, 						IAP_CAR_RACECAR,	"PREMIUM CAR - RACECAR")
		, new PurchaseInfo( 	11, 					IAP_CAR_FIRETRUCK,	"PREMIUM CAR - FIRETRUCK")
		, new PurchaseInfo( 	15, 					IAP_CAR_BLUR,		"PREMIUM CAR - BLUR")
		, new PurchaseInfo( 	19, 					IAP_CAR_HERMES,		"PREMIUM CAR - HERMES")
	};
	
	public static PurchaseInfo[] 	mapIAPs 		= new PurchaseInfo[]
	{
		new PurchaseInfo( (int) eMap.DESERT, 	IAP_MAP_DESERT, "DESERT MAP" )
		, new PurchaseInfo( (int) eMap.MOUNTAIN, 	IAP_MAP_MOUNTAIN, "HILLS MAP" )
		, new PurchaseInfo( (int) eMap.ARCTIC, 		IAP_MAP_ARCTIC, 	"ARCTIC MAP" )
	};
	
	public static PurchaseInfo[] 	coinpackIAPs 	= new PurchaseInfo[]
	{
		new PurchaseInfo( (int) eCoinPacks.Small, 	IAP_COIN_PACK_SMALL, "HANDFUL OF COINS" )
		, new PurchaseInfo( (int) eCoinPacks.Medium, 	IAP_COIN_PACK_MEDIUM,"HEAP OF COINS" )
		, new PurchaseInfo( (int) eCoinPacks.Large, 	IAP_COIN_PACK_LARGE, "CHEST OF COINS" )
	};

	
    public static string getCoinIAP( int c)
    {
		for( int i = 0 ; i < coinpackIAPs.Length ; i++){
			if(coinpackIAPs[i].item == c){
				return coinpackIAPs[i].purchaseID;
			}
		}
		
		return "UNKNOWN";
    }
	
	public static string getVehicleIAP( int vID ){
		for( int i = 0 ; i < vehicleIAPs.Length ; i++){
			if(vehicleIAPs[i].item == vID){
				return vehicleIAPs[i].purchaseID;
			}
		}	
	
		return "UNKNOWN";
	}
	
	public static int getVehicleIDByIAP( string item ){
		for(int i = 0 ; i < vehicleIAPs.Length ; i++){
			if(vehicleIAPs[i].purchaseID.CompareTo(item) == 0){
				return vehicleIAPs[i].item;
			}
		}
		
		return -1;
	}    
	
	public static string getMapIAP( int c){
		for( int i = 0 ; i < mapIAPs.Length ; i++){
			if(mapIAPs[i].item == c){
				return mapIAPs[i].purchaseID;
			}
		}
		
		return "UNKNOWN";
	}

	public static int getMapIDByIAP( string item ){
		for(int i = 0 ; i < mapIAPs.Length ; i++){
			if(mapIAPs[i].purchaseID.CompareTo(item) == 0){
				return mapIAPs[i].item;
			}
		}
		
		return -1;
	}	
	
	public static int getAchievementSteps(string achID){
		if(ACHIEVEMENT_STEPS.ContainsKey(achID)){
			return ACHIEVEMENT_STEPS[achID];
		}	
		
		return 0;
	}	
	
	public static string getLeaderboardID( int gm, int map ){
		if( gm < 0 || gm >= leaderboards.Length	
			|| map < 0 || map >= leaderboards[gm].Length )
		{
			return string.Empty;
		}	
		
		return leaderboards[gm][map];
	}
}
