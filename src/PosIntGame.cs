/*
 * Grid position (mX, mY), a second coordinate pair (px, py) and a direction; SetPos changes only
 * the first pair, so px, py and direction keep their values.
 */
using UnityEngine;
public struct PosIntGame
{

    public int mX;
    public int mY;

    public int px;
    public int py;
    public int direction;

    public PosIntGame ( int x , int y )
    {
        mX = x;
        mY = y;

        px = 0;
        py = 0;
        direction = 0;
    }
    public PosIntGame ( int x , int y , int gx , int gy ,int direction)
    {
        mX = x;
        mY = y;

        px = gx;
        py = gy;

        this.direction = direction;
    }
    public void SetPos ( int x , int y )
    {
        mX = x;
        mY = y;
    }

}
