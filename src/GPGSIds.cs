/// <summary>
/// Holds string constants for service identifiers: seventeen achievement ids whose names start with
/// achievement_, and seven leaderboard ids whose names start with leaderboard_, each followed by a
/// comment giving its readable name. Every member is a const string, so the C# compiler copies the
/// value into each referencing assembly at build time, and changing a value here needs a rebuild of
/// the code that reads it. The class is static and has no behaviour; callers refer to a field by
/// name, such as GPGSIds.leaderboard_taxi, wherever an id is needed.
/// </summary>
public static class GPGSIds {
   public const string achievement_diligent_player = "ACHIEVEMENT_DILIGENT_PLAYER_ID"; // Diligent player!
   public const string achievement_director = "ACHIEVEMENT_DIRECTOR_ID"; // Director
   public const string achievement_working_finger = "ACHIEVEMENT_WORKING_FINGER_ID"; // Working finger
   public const string achievement_bus_driver = "ACHIEVEMENT_BUS_DRIVER_ID"; // Bus driver
   public const string achievement_motorist = "ACHIEVEMENT_MOTORIST_ID"; // Motorist
   public const string achievement_chief = "ACHIEVEMENT_CHIEF_ID"; // Chief
   public const string achievement_leader = "ACHIEVEMENT_LEADER_ID"; // Leader
   public const string achievement_king = "ACHIEVEMENT_KING_ID"; // King
   public const string achievement_trucker = "ACHIEVEMENT_TRUCKER_ID"; // Trucker
   public const string achievement_machinist = "ACHIEVEMENT_MACHINIST_ID"; // Machinist
   public const string achievement_baron = "ACHIEVEMENT_BARON_ID"; // Baron
   public const string achievement_lordship = "ACHIEVEMENT_LORDSHIP_ID"; // Lordship
   public const string achievement_boss = "ACHIEVEMENT_BOSS_ID"; // Boss
   public const string achievement_lord = "ACHIEVEMENT_LORD_ID"; // Lord
   public const string achievement_supervisor = "ACHIEVEMENT_SUPERVISOR_ID"; // Supervisor
   public const string achievement_taxi_driver = "ACHIEVEMENT_TAXI_DRIVER_ID"; // Taxi driver
   public const string achievement_minibuses_driver = "ACHIEVEMENT_MINIBUSES_DRIVER_ID"; // Minibuses driver
   public const string leaderboard_trolleybuses = "LEADERBOARD_TROLLEYBUSES_ID"; // Trolleybuses
   public const string leaderboard_buses = "LEADERBOARD_BUSES_ID"; // Buses
   public const string leaderboard_minibuses = "LEADERBOARD_MINIBUSES_ID"; // Minibuses
   public const string leaderboard_taxi = "LEADERBOARD_TAXI_ID"; // Taxi
   public const string leaderboard_car_rental = "LEADERBOARD_CAR_RENTAL_ID"; // Car rental
   public const string leaderboard_employees = "LEADERBOARD_EMPLOYEES_ID"; // Employees
   public const string leaderboard_trucks = "LEADERBOARD_TRUCKS_ID"; // Trucks
}
