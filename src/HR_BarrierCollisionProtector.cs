/*
 * Keeps the player's car off a barrier while it stays inside this trigger. Each physics step it
 * pushes the car sideways, away from the barrier, and wipes its sideways speed and its yaw and
 * roll.
 */
using UnityEngine;

public class HR_BarrierCollisionProtector : MonoBehaviour {

    public CollisionSide collisionSide;
    private Rigidbody playerRigid;

    private void OnTriggerStay(Collider col) {

        if (!col.transform.CompareTag("Player"))
            return;

        // Cached on first contact: it finds the RCC_CarControllerV3 above the touching collider
        // and takes the Rigidbody on that object.
        if (!playerRigid)
            playerRigid = col.gameObject.GetComponentInParent<RCC_CarControllerV3>().GetComponent<Rigidbody>();

        if (collisionSide == CollisionSide.Right)
            playerRigid.AddForce(-Vector3.right * 100f, ForceMode.Acceleration);
        else if (collisionSide == CollisionSide.Left)
            playerRigid.AddForce(Vector3.right * 100f, ForceMode.Acceleration);
        else {

            // A Center barrier pushes toward whichever side of world x = 0 the car is on. At x = 0
            // exactly it goes to negative x.
            if (col.transform.position.x > 0f)
                playerRigid.AddForce(Vector3.right * 150f, ForceMode.Acceleration);
            else
                playerRigid.AddForce(-Vector3.right * 150f, ForceMode.Acceleration);

        }

        // Zeroes sideways speed and keeps vertical and forward speed, so the push cannot build
        // into a bounce.
        playerRigid.velocity = new Vector3(0f, playerRigid.velocity.y, playerRigid.velocity.z);
        playerRigid.angularVelocity = new Vector3(playerRigid.angularVelocity.x, 0f, 0f);

    }

    public enum CollisionSide { Left, Right, Center };

}
