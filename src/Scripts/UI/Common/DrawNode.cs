using UnityEngine;

/* 家族树上已画出的头像及其位置 */
public class DrawNode
{
    /// <summary>
    /// Both fields are unset at creation: headnode is null and pos is (0,0).
    /// </summary>
    public HeadNode headnode;
    public Vector2 pos;
}
