/*
 * Counts the level time down while Game_Manager's isCount_Down is true, one second per second of
 * scaled time, and sets Game_Failed at 0:00; Start registers this timer and marks the level as
 * time-based.
 */
using UnityEngine;
using UnityEngine.UI;

public class Timer : MonoBehaviour
{
	public static Timer timer_instance;

	[HideInInspector]
	public Text timer_text;

	public float seconds;

	public float minutes = 5f;

	private float miliseconds;

	private AudioSource main_camera_audio;

	private void Start()
	{
		timer_instance = this;
		Game_Manager.instance.isTimeBased = true;
		timer_text = GameObject.Find("timer_text").GetComponent<Text>();
		main_camera_audio = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<AudioSource>();
	}

	private void Update()
	{
		if (!Game_Manager.instance.isCount_Down)
		{
			return;
		}
		// miliseconds starts each second at 100 and loses deltaTime × 100 per frame, so a tick
		// comes about once per second. At 1:00 the next tick gives 0:59 (minutes − 1, seconds =
		// 59), and reaching 0:40 raises the music pitch.
		if (miliseconds <= 0f)
		{
			if (seconds <= 0f)
			{
				if (minutes <= 0f)
				{
					Game_Manager.instance.isCount_Down = false;
					Game_Manager.instance.current_Status = Game_Manager.GameStatus.Game_Failed;
					if (main_camera_audio)
					{
						main_camera_audio.pitch = 1f;
					}
					return;
				}
				minutes -= 1f;
				seconds = 59f;
			}
			else if (seconds >= 0f)
			{
				seconds -= 1f;
				if (main_camera_audio && minutes == 0f && seconds == 40f)
				{
					main_camera_audio.pitch = 1.5f;
				}
			}
			miliseconds = 100f;
		}
		miliseconds -= Time.deltaTime * 100f;
		if (timer_text)
		{
			timer_text.text = $"{minutes}:{seconds:00}";
		}
		else
		{
			Game_Manager.instance.isCount_Down = false;
			Debug.Log("timer_text not Found!");
		}
	}
}
