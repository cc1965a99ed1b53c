/*
 * Process-wide score values and ball count; bonus pickups in Move raise the count.
 */
using UnityEngine;

public static class StaticUserData {
    public static int score = 0;
    public static int total_score = 0;
    public static int user_ball_count = 1;
}
