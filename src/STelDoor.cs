/*
 * One end of a paired teleport door placed on a grid cell. Init puts the door on its cell, records
 * its id and creates the door effect as a child, placing the effect by whether this is the entry
 * or the exit. SetOtherOne links the partner door. The clear and per-turn hooks do nothing, so
 * clearing never removes the door.
 */
using UnityEngine;
public class STelDoor : BaseSpecialItem
{

    public STelDoor mOtherOne;
    public TelDoirKind doorkind;
    public int doorid;
    public override void Init ( GameGrid fgrid , eSpecailItem king , int id )
    {
        mKind = king;
        fatherGrid = fgrid;

        // Offsets the door 1.2 along -z from the cell's local position.
        transform.localPosition = fgrid.transform.localPosition + Vector3.back * 1.2f;
        doorid = id;
        GameObject fx = (GameObject)GameObject.Instantiate ( MainGameManager.instance.MatchManager.FxTelDoor , Vector3.zero , Quaternion.identity );
        fx.transform.parent = transform;
        fx.transform.localPosition = Vector3.zero;
        if ( king == eSpecailItem.teldoor_in )
        {
            doorkind = TelDoirKind.In;
            // The entry effect moves down half a grid spacing and turns 180° about z; the exit
            // effect moves up half a spacing without turning.
            fx.transform.Translate ( Vector3.down * MainGameManager.instance.MatchManager.GridPosDistancs / 2 );
            fx.transform.Rotate ( Vector3.forward * 180 );
            gameObject.name = "door in";
        }
        else
        {
            doorkind = TelDoirKind.Out;
            fx.transform.Translate ( Vector3.up * MainGameManager.instance.MatchManager.GridPosDistancs / 2 );
            gameObject.name = "door out";
        }
    }
    public void SetOtherOne ( STelDoor other )
    {
        mOtherOne = other;
    }
    public override void OnIndirictClear ( int level , eItemDesKind edeskind )
    {
        return;
    }

    public override void OnClear ( int level , eItemDesKind edeskind )
    {

        return;
    }
    public override void OnEveryTurn ()
    {
        
    }
}
