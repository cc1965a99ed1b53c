/*
 * Steers one ball each physics step by casting a short ray ahead along its direction and reacting
 * once to each newly hit collider. A bonus pickup is destroyed and adds a ball, bricks get a
 * Collision call, the wall ends this ball's run, and any other collider reflects the direction. On
 * the wall it updates counters shared on Generator, may end the round and generate the next line,
 * then slides the ball toward Aim before destroying it.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Move : MonoBehaviour {
	
    Rigidbody2D mc_rigidbody;
	Vector2 forvard;
	Collider2D[] coll_result=null;
	/// <summary>
	/// The same collider is handled only once in a row, so a ray that still touches it on later
	/// steps does nothing until another collider is hit.
	/// </summary>
	Collider2D lastCollider=null;
    Transform ts;
    bool isDestroyAnimate = false;
    float dst;
    /// <summary>
    /// Replaced in Awake by Generator's shared brick lookup, keyed by object name.
    /// </summary>
    Dictionary<string, Brick> _dicBrickIdentifier = new Dictionary<string, Brick>();

    void Awake () {
		mc_rigidbody = GetComponent<Rigidbody2D> ();
		forvard = Vector2.up;
        _dicBrickIdentifier = Generator.instance.dicBricksIdentifier;
	}
	
    void FixedUpdate() {
        if (isDestroyAnimate)
        {
            return;
        }
		RaycastHit2D hit = Physics2D.Raycast (mc_rigidbody.position, forvard, 0.2f, 256);
		if (hit && hit.collider != null && lastCollider != hit.collider) {
			lastCollider = hit.collider;
                if (lastCollider.CompareTag("Brick") )
                {
                        if (lastCollider.name == "bonus_ball")
                        {
                            Generator.instance.BonuskDestroyEffectInstance(lastCollider.transform.position);
                            Destroy(lastCollider.gameObject);
                            StaticUserData.user_ball_count += 1;
                            return;
                        }
                        // Bricks are looked up by object name, and forvard is left unchanged on
                        // this path.
                        _dicBrickIdentifier[lastCollider.name].Collision();
                }
                else if(lastCollider.name == "wall"){
                    Generator.instance.balls_in_finish--;
                    // -10 marks that no ball has reached the wall yet this round, so only the
                    // first one to arrive records its x and moves the start point there.
                    if (Generator.instance.wallsDetect == -10)
                    {
                        Generator.instance.wallsDetect = mc_rigidbody.position.x;
                        Core.GetInstance().mc_StartPoint.SetActive(true);
                        Core.GetInstance().mc_StartPoint.transform.position = new Vector2(mc_rigidbody.position.x, Core.GetInstance().mc_StartPoint.transform.position.y);
                    }
                    if (Generator.instance.game_status == Generator.GameStatus.MOVE)
                    {
                        // When the finish counter equals the start count, the round ends: the game
                        // pauses, the wall marker is reset and the next line is generated.
                        if (Generator.instance.balls_in_finish == Generator.instance.balls_in_start) {
                            Generator.instance.game_status = Generator.GameStatus.PAUSE;
                            Generator.instance.wallsDetect = -10f;
                            Generator.instance.GenLine();
                        }
                    }
                    StartCoroutine(Animate());
                    // Later FixedUpdate calls then return at once and no longer drive the ball.
                    isDestroyAnimate = true;
                    return;
                }else forvard = Vector3.Reflect(forvard, hit.normal);

		}
		mc_rigidbody.velocity = forvard * 9;

        // Probes one third of a step at speed 9, e.g. 0.06 units ahead with a 0.02 s step, and
        // cuts the speed to 3 if anything lies within 0.2 of that point.
        Vector2 newPos = mc_rigidbody.position + forvard * 9 / 3 * Time.fixedDeltaTime;
        RaycastHit2D hit2 = Physics2D.Raycast(newPos, forvard, 0.2f, 256);
        if (hit2 && hit2.collider != null)
        {
            mc_rigidbody.velocity = forvard * 9 / 3;
        }
    }

    IEnumerator Animate()
    	{
    		Transform _trmine = transform;
    		Transform _traim = Aim.instance.transform;

    		// Snaps the ball to Aim's height before the slide.
    		_trmine.position = new Vector2 ( _trmine.position.x, _traim.position.y );

    		Vector2 dir = _traim.position - _trmine.position;
    		dir.Normalize ();

    		mc_rigidbody.velocity = Vector2.zero;

    		dst = Vector2.Distance (_traim.position, _trmine.position);

        // Moves at 10 units per second until within 0.2 of Aim; if the distance is already 4 or
        // more, the loop is skipped and the ball is destroyed at once.
        while (dst > 0.2f && dst < 4)
    		{
    			_trmine.Translate (dir * Time.deltaTime*10, Space.World);
    			yield return null;

    			dst = Vector2.Distance (_traim.position, _trmine.position);

        }
        Destroy(gameObject);
    }

	public void SetDirection(Vector2 dir){
		forvard = dir;
	}

}
