using UnityEngine;

/// <summary>
/// Cycles through all_cameras so exactly one is enabled after each switch.
/// </summary>
public class camera_manager : MonoBehaviour {

    public Camera[] all_cameras;

    int current_cameraNo = 0;

    public void switch_camera()
    {
        // Index is advanced before use. Starting at 0, the first call enables camera 1.
        current_cameraNo++;
        // With one camera or none the index is past the end already; it wraps to 0.
        if (current_cameraNo >= all_cameras.Length)
            current_cameraNo = 0;

        for(int i =0; i < all_cameras.Length; i++)
        {
            // Compares by reference, so the same Camera listed twice in the array enables both
            // slots.
            if (all_cameras[i] == all_cameras[current_cameraNo])
            {
                all_cameras[i].enabled = true;
            }
            else
            {
                all_cameras[i].enabled = false;
            }
        }

        // After the last camera the index goes to -1, so the next increment wraps back to 0.
        if (current_cameraNo == all_cameras.Length - 1)
            current_cameraNo = -1;
    }

}
