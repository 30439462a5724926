/*
 * Two seconds after Start, it swings RightSide to rotation (270, 0, 0) and LeftSide to (265, 180,
 * 0) with a 0.5 s spring tween, opening the gate once.
 */
using UnityEngine;

public class StartingGateAnimScript : MonoBehaviour
{
	public GameObject RightSide,LeftSide,LeftPipe;


	void Awake()
	{
	}
	void Start()
	{
		Invoke ("AfterStat1", 2f);
		Invoke ("AfterStat2", 1.5f);
	}
	void AfterStat1()
	{
		
		iTween.RotateTo (RightSide.gameObject, iTween.Hash("x",270,"y",0,"z" ,0,"time",0.5,"easetype",iTween.EaseType.spring));
		iTween.RotateTo (LeftSide.gameObject, iTween.Hash("x",265,"y",180,"z" ,0,"time",0.5,"easetype",iTween.EaseType.spring));
	}
	void AfterStat2()
	{

	}
}
