using System.Collections;
using UnityEngine;

// une cinématique : ses enfants sont ses étapes, jouées dans l'ordre par Launch (Script_Attacher_Macro).
// Chaque étape : code de début (Attacher_On_Start), objets cachés (Attacher_HideItem), objet déplacé
// (Attacher_Move_Object), caméra (Attacher_Camera), bulle affichée (Attacher_Bulle), puis son animation
// (Attacher_Animation) jouée jusqu'au bout, bulle retirée et code de fin (Attacher_On_End).
// Quand toutes les étapes sont jouées, l'évènement de fin (Attacher_End_Event) est terminé et réussi.
public class Cinematique : MonoBehaviour {
	
	bool isRunning = false;
	
	public void Launch()
	{
		if(!isRunning)
		{
			isRunning = true;
			StartCoroutine(PlaySteps());
		}
	}
	
	IEnumerator PlaySteps()
	{
		foreach(Transform _step in transform)
		{
			foreach(Attacher_On_Start _start in _step.GetComponents<Attacher_On_Start>())
			{
				_start.Extra_Code_On_Start();
			}
			foreach(Attacher_HideItem _hide in _step.GetComponents<Attacher_HideItem>())
			{
				foreach(GameObject _item in _hide.Item)
				{
					_item.active = false;
				}
			}
			foreach(Attacher_Move_Object _move in _step.GetComponents<Attacher_Move_Object>())
			{
				_move.What_Move.transform.position = _move.Destination.transform.position;
			}
			foreach(Attacher_Camera _camera in _step.GetComponents<Attacher_Camera>())
			{
				_camera.Launch();
			}
			Attacher_Bulle[] _bulles = _step.GetComponents<Attacher_Bulle>();
			foreach(Attacher_Bulle _bulle in _bulles)
			{
				_bulle.enabled = true;
			}
			
			Attacher_Animation _animation = _step.GetComponent<Attacher_Animation>();
			if(_animation)
			{
				_step.animation.Play(_animation.Animation_Name);
				while(_step.animation.IsPlaying(_animation.Animation_Name))
				{
					yield return null;
				}
			}
			else
			{
				yield return null;
			}
			
			foreach(Attacher_Bulle _bulle in _bulles)
			{
				_bulle.enabled = false;
			}
			foreach(Attacher_On_End _end in _step.GetComponents<Attacher_On_End>())
			{
				_end.Extra_Code_On_End();
			}
		}
		
		foreach(Attacher_End_Event _endEvent in GetComponentsInChildren<Attacher_End_Event>())
		{
			if(_endEvent.myEvent)
			{
				_endEvent.myEvent.GetComponent<Event_Item>().isRunning = false;
				_endEvent.myEvent.GetComponent<Event_Item>().hasBeenSucceed = true;
			}
		}
		isRunning = false;
	}
}
