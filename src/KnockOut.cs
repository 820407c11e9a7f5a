using UnityEngine;
using UnityEngine.UI;
using System.Collections;

/// <summary>
/// Trigger marker for knockout races. Counter and per-car flags are static, so every KnockOut
/// instance in the scene shares them; they are set back when a knock-out race starts.
/// </summary>
public class KnockOut : MonoBehaviour
{

    /// <summary>
    /// Shared tally of marker hits across all cars. Only the values 6, 7 and 8 trigger anything, so
    /// the order in which cars cross decides who is eliminated.
    /// </summary>
    static int knockOut_Counter = 0;
    /// <summary>
    /// A flag is cleared when a car is counted and set again by an exit marker, so a car counts at
    /// most once per pass between the two markers.
    /// </summary>
    static bool opponent1_ = true, opponent2_ = true, player_ = true;

    public bool isKnockOut_Exit;
    public Text eliminate_text;

    void Start ()
    {
        knockOut_Counter = 0;
        opponent1_ = opponent2_ = player_ = true;
    }

    void OnTriggerEnter (Collider col)
    {
        // Entry markers count cars; exit markers only re-arm the per-car flags.
        if (!isKnockOut_Exit) {
            if ((col.gameObject.tag == "Opponent1") && (opponent1_)) {

                opponent1_ = false;

                //// add one eliminated car
                knockOut_Counter += 1;
                // On the 6th and 8th counted crossing the opponent that made it is eliminated;
                // every other crossing only increments the tally.
                if ((knockOut_Counter == 6) || (knockOut_Counter == 8)) {
                    col.gameObject.GetComponentInParent<RCCAICarController> ().eliminate ();
                    // Started by name, so renaming the coroutine breaks this silently; a run
                    // left from an earlier elimination is stopped so it cannot clear this text.
                    StopCoroutine ("refresh_EliminatedText");
                    StartCoroutine ("refresh_EliminatedText");

                    //// show the text for player that opponent is eliminated
                    if (eliminate_text) {
                        eliminate_text.text = "Opponent Eliminated";
                    }
                }
            } else if ((col.gameObject.tag == "Opponent2") && (opponent2_)) {

                opponent2_ = false;

                //// add one eliminated car
                knockOut_Counter += 1;
                if ((knockOut_Counter == 6) || (knockOut_Counter == 8)) {
                    col.gameObject.GetComponentInParent<RCCAICarController> ().eliminate ();
                    StopCoroutine ("refresh_EliminatedText");
                    StartCoroutine ("refresh_EliminatedText");

                    //// show the text for player that opponent is eliminated
                    if (eliminate_text) {
                        eliminate_text.text = "Opponent Eliminated";
                    }

                }
            } else if ((col.gameObject.tag == "Player_k") && (player_)) {

                player_ = false;

                //// add one to player car eliminated
                knockOut_Counter += 1;

                //// game failed
                if ((knockOut_Counter == 6) || (knockOut_Counter == 8)) {
                    Game_Manager.instance.current_Status = Game_Manager.GameStatus.Game_Failed;
                }
                //// game complete
                else if (knockOut_Counter == 7) {
             
                    Game_Manager.instance.current_Status = Game_Manager.GameStatus.Game_Complete;
                }
            }
        } else {

            //// marker is about to exit so both opponent and player must be initialized to default.
            if ((col.gameObject.tag == "Opponent1") && (!opponent1_)) {
                opponent1_ = true;
            } else if ((col.gameObject.tag == "Opponent2") && (!opponent2_)) {
                opponent2_ = true;
            } else if ((col.gameObject.tag == "Player_k") && (!player_)) {
                player_ = true;
            }
        }
    }

   

    #region refresh_EliminatedText

    IEnumerator refresh_EliminatedText ()
    {
        // Waits 200 iterations of WaitForSeconds(0), about one frame each, before clearing the
        // text. The delay therefore depends on frame rate: at 60 fps it is roughly 3.3 seconds.
        float i = 0f;
        while (i < 20f) {
            i += 0.1f;
            yield return new WaitForSeconds (0f);
        }
        if (eliminate_text) {
            eliminate_text.text = string.Empty;
        }
    }

    #endregion
}
