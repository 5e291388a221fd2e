using UnityEngine;
public struct PosIntGame
{

    public int mX;
    public int mY;

    public int px;
    public int py;
    public int position;

    public PosIntGame ( int x , int y )
    {
        mX = x;
        mY = y;

        px = 0;
        py = 0;
        position = 0;
    }
    public PosIntGame ( int x , int y , int gx , int gy ,int pp)
    {
        mX = x;
        mY = y;

        px = gx;
        py = gy;

        position = pp;
    }
    public void SetPos ( int x , int y )
    {
        mX = x;
        mY = y;
    }

}
