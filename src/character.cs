/*
 * Plain class mapping a character ID from 1 to 15 to the local positions of its left and right
 * tyres; the constructor picks them once and the getters return them. Any other ID leaves both at
 * Vector3.zero.
 */
using UnityEngine;

public class character
{
	private int chID;
	private Vector3 leftTyrePos;
	private Vector3 rightTyrePos;

	public character(int i)
	{
		chID = i;
		setCharacter();
	}

	void Start()
	{

	}

	/// <summary>
	/// The cases are separate ifs on chID, so only the matching one assigns. Example: character(5)
	/// gives left (-1.32, -2.085195, 0) and right (1.32, -2.085195, 0).
	/// </summary>
	void setCharacter()
	{
		if(chID == 1)
		{
			// ID 1 alone has the left tyre at positive x and the right at negative x, and a y of
			// -2.103881 instead of -2.085195.
			leftTyrePos = new Vector3(1.57f,-2.103881f,0);
			rightTyrePos = new Vector3(-1.508147f,-2.103881f,0);
		}
		if(chID == 2)
		{
			leftTyrePos = new Vector3(-1.61f,-2.085195f,0);
			rightTyrePos = new Vector3(1.65f,-2.085195f,0);
		}
		if(chID == 3)
		{
			leftTyrePos = new Vector3(-1.61f,-2.085195f,0);
			rightTyrePos = new Vector3(1.527f,-2.085195f,0);
		}
		if(chID == 4)
		{
			leftTyrePos = new Vector3(-1.73f,-2.085195f,0);
			rightTyrePos = new Vector3(1.65f,-2.085195f,0);
		}
		if(chID == 5)
		{
			leftTyrePos = new Vector3(-1.32f,-2.085195f,0);
			rightTyrePos = new Vector3(1.32f,-2.085195f,0);
		}
		if(chID == 6)
		{
			leftTyrePos = new Vector3(-1.66f,-2.085195f,0);
			rightTyrePos = new Vector3(1.47f,-2.085195f,0);
		}
		if(chID == 7)
		{
			leftTyrePos = new Vector3(-1.66f,-2.085195f,0);
			rightTyrePos = new Vector3(1.67f,-2.085195f,0);
		}
		if(chID == 8)
		{
			leftTyrePos = new Vector3(-1.33f,-2.085195f,0);
			rightTyrePos = new Vector3(1.26f,-2.085195f,0);
		}
		if(chID == 9)
		{
			leftTyrePos = new Vector3(-1.58f,-2.085195f,0);
			rightTyrePos = new Vector3(1.72f,-2.085195f,0);
		}
		if(chID == 10)
		{
			leftTyrePos = new Vector3(-1.54f,-2.085195f,0);
			rightTyrePos = new Vector3(1.84f,-2.085195f,0);
		}
		if(chID == 11)
		{
			leftTyrePos = new Vector3(-1.81f,-2.085195f,0);
			rightTyrePos = new Vector3(1.55f,-2.085195f,0);
		}
		if(chID == 12)
		{
			leftTyrePos = new Vector3(-1.5f,-2.085195f,0);
			rightTyrePos = new Vector3(1.72f,-2.085195f,0);
		}
		if(chID == 13)
		{
			leftTyrePos = new Vector3(-1.5f,-2.085195f,0);
			rightTyrePos = new Vector3(1.89f,-2.085195f,0);
		}
		if(chID == 14)
		{
			leftTyrePos = new Vector3(-1.7f,-2.085195f,0);
			rightTyrePos = new Vector3(1.56f,-2.085195f,0);
		}
		if(chID == 15)
		{
			leftTyrePos = new Vector3(-1.55f,-2.085195f,0);
			rightTyrePos = new Vector3(1.79f,-2.085195f,0);
		}
	}

	/// <summary>
	/// Vector3 is a struct, so callers get copies and cannot change the stored positions.
	/// </summary>
	public Vector3 getleftTyrePosition()
	{
		return leftTyrePos;
	}

	public Vector3 getRightTyrePosition()
	{
		return rightTyrePos;
	}
}
