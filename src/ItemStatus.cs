namespace WindowsGame1
{
    /// <summary>
    /// ItemNumber values of the items, as Collision.CollisionItemPlayer reads them.
    /// </summary>
    public enum ItemStatus
    {
        LIFE = 4,
    }
}
