using UnityEngine;

/// <summary>
/// Makes an animal flee from the player and return to patrol once far enough away.
/// </summary>
public class moveaway : MonoBehaviour {
	
    //store person to follow
    public static Transform player = null;
	
    //distance the player will be maintained
    public float awareDistance = 8;
	
	
    //distance AI notice player
    public float scaredDistance = 4;
	
	public bool distLimit = false;
	
    //AI Status
    AIStatus status = AIStatus.idle;
	
	//Distance between player and ai
	public float currentDist = 0.0f, dist = 0.0f;

	public float dist1=0.0f, dist2=0.0f, dist3=0.0f, dist4=0.0f, dist5=0.0f;

    // cache which patrol script is disabled
    public PatrolBehaviornew patrolB;
	
	//run speed
    public float runSpeed = 50F;
	
    //animation to be played while patrolling
    public Animation modelAnimation;

    //Charactercontroller
    public CharacterController controller;
	
    //MoveDirection
    Vector3 moveDirection = Vector3.forward;
	
    void Awake()
    {
        //get the charactercontroller
        controller = GetComponent<CharacterController>();
    }
	
    /// <summary>
    /// Status is updated first, so the action below always reflects this frame's distance.
    /// </summary>
    void Update()
    {
        //Check the player pos
        CheckStatus();
		
        //Based on status start coroutines-if not running
        switch (status)
        {
            case AIStatus.idle:
                idle();
                break;
            case AIStatus.Scared:
                RunAway();
                break;
            default:
                break;
        }
    }
	
	
	
    /// <summary>
    /// Any trigger entry turns the animal 90 degrees left of the player's heading; it uses player,
    /// which stays null until CheckStatus runs.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        //Change Direction
		
        float newRotation = player.transform.eulerAngles.y - 90;
        transform.eulerAngles = new Vector3(transform.eulerAngles.x, newRotation, transform.eulerAngles.z);
    }

    public void idle()
    {
        animation.Stop("run");
        animation.Play("walk");
    }

    public void RunAway()
    {
		
        moveDirection = Vector3.forward;
        moveDirection = transform.TransformDirection(moveDirection);
        // Speed is per second, as SimpleMove scales it by the frame time; SimpleMove adds gravity
        // and ignores the vertical part.
        moveDirection *= runSpeed;
		
        controller.SimpleMove(moveDirection);
		
        animation.Stop("idle1");
        animation.Stop("walk");
        animation.Play("run");
		
    }
	
    /// <summary>
    /// The gap between scaredDistance 4 and awareDistance 8 keeps the status from flickering: in
    /// between, nothing changes.
    /// </summary>
    public void CheckStatus()
    {
        //Find Player
        player = GameObject.FindGameObjectWithTag("Player").transform;
		
        //Check the distance between them
        dist = (player.position - transform.position).magnitude;
		
		
        // The stagExcited flag makes the animal flee from any distance.
        if (dist < scaredDistance || FireButton.stagExcited)
        {
	
			// distLimit makes the turn to the player's heading happen once per flight, not every
			// frame.
			if (distLimit == true)
			{
				float newRotation = player.transform.eulerAngles.y ;
		    	transform.eulerAngles = new Vector3(transform.eulerAngles.x, newRotation, transform.eulerAngles.z);

				distLimit = false;
			}

			// Patrol is switched off so it cannot steer against the flight.
			patrolB.enabled = false;
            //Set status move Away
            status = AIStatus.Scared;
        }
        else
            if (dist > awareDistance)
		{
			distLimit = true;
			patrolB.enabled = true;
			status = AIStatus.idle;
		}
    }
}
