/*
 * On action, loads entry idxText through TextItems into MainText and shows it. For ids between 1
 * and WigoGame.totalTexts, it plays a sound if the entry is unviewed and then marks it viewed.
 */
using UnityEngine;

public class TextsCall : MonoBehaviour, IFActioner
{
	public bool showUp;
	public int idxText = 1;
	
	public void wigoAction()
	{
		TextItems.txt.setId(idxText);
		MainText.txt.showUp = showUp;
		MainText.txt.initText();
		MainText.txt.title = TextItems.txt.title;
		foreach (string s in TextItems.txt.strings)
		{
			MainText.txt.strings.Add(s);
		}
		MainText.txt.show();
		
		if(idxText > 0 && idxText <= WigoGame.totalTexts)
		{
			if(WigoGame.te == null) { return; }
			if(!WigoGame.te.Texts[idxText-1].viewed) { SoundEffects.Instance.PlayCoin2(); }
			WigoGame.markTextAsViewed(idxText);
		}
	}
}
