namespace WindowsGame1
{
    /// <summary>
    /// EnemyOrBoss values of Character; 1 is the ordinary enemy in Collision.
    /// </summary>
    public enum CharacterStatus
    {
        ALIVE = 1,
    }
}
