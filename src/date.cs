/*
 * On a click, reads the number from the cell's Num label and shows its Btn child only when that
 * number equals today's day of the month.
 */
using System;
using UnityEngine;

public class date : MonoBehaviour
{
	public GameObject mObj;
	
	// Use this for initialization
	void Start () {
        mObj = this.gameObject;
    } 
	
	// Update is called once per frame
	void Update ()
	{
	}

    public void DateOnclick()
    {
        Debug.Log("mmmmmmm nnnnnnnnn " + mObj.name);
        int day = DateTime.Now.Day;
        int i = int.Parse(mObj.transform.Find("Num").GetComponent<UILabel>().text);
        if (i == day)
        {
            mObj.transform.Find("Btn").gameObject.SetActive(true);
        }
    }
}
