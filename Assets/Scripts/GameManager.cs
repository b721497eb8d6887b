/*
 * Runs the player's side of a first-person shooter scene: it draws the immediate-mode GUI, fires
 * the gun, resolves hits and ends the round. OnGUI is the hub, and on each pass it plays health
 * warning clips, draws the crosshair and the controls through DrawGamePlayGUI, then the health
 * bar, score, pause dialog or game-over screen. A fire press runs BulletFire, which spends a round
 * and may reload, then OnColliderHit, which raycasts from the screen centre into the shared hit
 * field and hands it to a per-tag handler that scores, animates and destroys the target. Static
 * fields link it to RocketSoldierAI, the Heli* classes and adscontroller.
 */
using UnityEngine;
using System.Runtime;
using System.Collections;
using System;

[System.Serializable]
[RequireComponent(typeof(CharacterController))]
public class GameManager : MonoBehaviour
{
	public GameObject prefebFireEffect;
	public GameObject prefebTerrain;

    public GameObject gunFireFlamePos;
    public GameObject gunFireFlame;

    public GameObject GunMachine;
    /// <summary>
    /// fireEffect holds the most recent impact effect; each instance destroys itself after 0.25 s.
    /// </summary>
    GameObject fireEffect, enemyRegdoll;

    
    /// <summary>
    /// Rounds left in the magazine; each shot takes one, and ReloadWeapon refills it to 30.
    /// </summary>
    int playerGunBurst = 30;
    /// <summary>
    /// Only countReload gets 90 here; timeReload and DFireTime start at 0. Both hold whole seconds
    /// of Time.time, truncated.
    /// </summary>
    int timeReload, DFireTime, countReload = 90;
	int INITIAL_HEALTH = 1000;
	/// <summary>
	/// Serves as the player's live health. It starts at 1000 in Start and is lowered by other
	/// scripts; OnGUI reads it for the bar and the death check, and BreathSound reads it for the
	/// warning clips.
	/// </summary>
	[System.NonSerialized] public static float MAX_HEALTH = 1000;
    public int[] enemyPower;
    /// <summary>
    /// Filled by the raycast in OnColliderHit and read by every Hit* handler, so it must be set
    /// before any of them runs.
    /// </summary>
    public RaycastHit hit;

    public GameObject heliAudio;

    public GameObject explosion;

    public GameObject waterEffect;
    public GameObject woodEffect;
    public GameObject explosiondrum;
    public GameObject metalEffect;
    public GameObject concreteEffect;

    public GameObject enemyModel;

	public AnimationClip DieAnim;
	public AnimationClip DieAnimSquat;
	public AnimationClip DieAnimRG;

    public AudioClip waterSound;
    public AudioClip buttonClick;

    Vector2 touchDeltaPosition;

	
    public bool isAnimPlaying1 = false;
    public bool isAnimPlaying2 = false;
    public bool isAnimPlayingRG = false;
    public bool enemyHit = false;

    [System.NonSerialized] public static bool isSnipper;
    [System.NonSerialized] public static bool isPause;
    bool isReloadSec = false;
    bool istexFire = true;
    bool isAdsPause = true;
    public bool playerDead = false;

    public AudioClip ReloadSound;
    public AudioClip FireSound;
    public AudioClip playerBurstSound;

    public AudioClip metalSound;
    public AudioClip woodSound;
    public AudioClip explosionsound;
    public AudioClip concreteSound;
    public AudioClip shellSound;
    public AudioClip heliHitSound;
	public AudioClip playerGotHit;
	public AudioClip circleBackSound;
	public AudioClip ctAffirmSound;
	public AudioClip allQuietSound;
	public AudioClip anyoneSeeAnythingSound;
	public AudioClip nothingHappeningOverHereSound;
	public AudioClip ctEnemysSound;
	public AudioClip theresTooManyOfThemSound;
	public AudioClip ctInposSound;
	public AudioClip hit1EnemyDownSound;
	public AudioClip hit2GoodShotCommanderSound;
	public AudioClip hit3WellDoneSound;
	public AudioClip hit4TheActionsHereSound;
	public AudioClip hit5TheyWontGetAwaySound;

	public AudioClip powerThirtydownOhManSound; 
	
	public AudioClip powerDownFityFireassisSound; 
	public AudioClip powerDownSeventySound; 
	public AudioClip powerDownNintyblowSound;

    /// <summary>
    /// Read once when the component is constructed, so the GUI layout does not follow a later
    /// change of resolution.
    /// </summary>
    float SW = Screen.width;
    float SH = Screen.height;

    public GUISkin guiSkin;
    public Texture texsnipperPointer;

    public Texture texPause;
    public Texture texFire;
    public Texture texFire1;
    public Texture texSnipper;

    public Texture targetPointer;

    public Texture clockBG;
    public Texture clockFG;

    public Texture texResume;
    public Texture texRestart;
    public Texture texMenu;

    public Texture texBG;
    public Texture texBGPause;
    public Texture texBGOver;
    float clockFGMaxWidth;
    float currentHealth; 
    int btnHealthX, btnHealthY, btnHealthWidth, btnHealthHeight;
    public int WEAPON_GUN = 1;

    /// <summary>
    /// The constructor sets this to WEAPON_GUN, which its initializer has already made 1.
    /// </summary>
    public int SelWeapon;

    /// <summary>
    /// The rectangle is tested against mouse and touch positions, whose origin is the bottom-left
    /// corner, so its y is measured from the bottom, unlike the GUI rectangles drawn from the top.
    /// </summary>
    Rect rectFire;
    
    
    int score = 0, bestScore;

	// Enemy Health

	public int heliEnemyHealth;

	public GameObject Player_Gun;

	 public CharacterController character;

	private float cameraShakeFactor = 0.2f;
	public Renderer muzzleFlash;

	/// <summary>
	/// Starts below any real frame number, so the muzzle flash stays off until the first shot.
	/// </summary>
	private int m_LastFrameShot = -10;

    public MouseLock Script;
    public CameraRotation rotationScript;
    public Transform cameraPos;
    public Rigidbody GOPos;

    


    bool isDeathAds = false;

    public AudioClip explosionSound;

	bool isHealthFirstSoundPlay = false;
	bool isHealthSecondSoundPlay = false;
	bool isHealthThirdSoundPlay = false;
	bool isHealthForthSoundPlay = false;

	bool isFireButtonTexture = false;

    /// <summary>
    /// WEAPON_GUN's initializer runs before this body, so SelWeapon becomes 1.
    /// </summary>
    public GameManager()
    {
        SelWeapon = WEAPON_GUN;
    }

public virtual void Start()
    {
        print("in game");
		Time.timeScale = 1;
		muzzleFlash.enabled = false;
        // Every size scales with screen height. For example, with SH = 720, btnHealthWidth =
        // (int)(239.04) = 239, btnHealthHeight = 30, btnHealthX and btnHealthY = 14, and the font
        // size is 37.
        rectFire = new Rect(SW - SH * 0.237f, SH - SH * 0.9f, SH * 0.216f, SH * 0.216f);
        isAdsPause = true;
		clockFGMaxWidth = clockFG.width;
        // currentHealth is a 0–100 display value. OnGUI replaces it with MAX_HEALTH once
        // MAX_HEALTH leaves 1000.
        currentHealth = 100;
        btnHealthWidth = (int)(SH * 0.332f);
        btnHealthHeight = (int)(SH * 0.043f);
        btnHealthX = (int)(SH * 0.02f);
        btnHealthY = (int)(SH * 0.02f);
        guiSkin.customStyles[1].fontSize = (int)(SH * 0.052f);
        isPause = false;
        // Statics keep their values across Application.LoadLevel, so the pause flag, MAX_HEALTH
        // and the helicopter's flags are reset for each new game.
        MAX_HEALTH = INITIAL_HEALTH;
        HeliAI.heliEnemiesJumpOut = false;
        HeliAIReturn.heliDepart = false;
        HeliScriptInvoke.shouldInstantiateHeliEnemies = false;
        // A run beats the best score stored by earlier runs, not just zero.
        bestScore = PlayerPrefs.GetInt("bestScore");

        // Only the stored string False mutes the game. Any other stored value, or none, is
        // rewritten as True, which also makes the helicopter audio below active.
        if (PlayerPrefs.GetString("SoundOn") == "False")
        {
            AudioListener.volume = 0;
        }
        else
        {
            PlayerPrefs.SetString("SoundOn", "True");
            AudioListener.volume = 1;
        }
        heliAudio.SetActive(PlayerPrefs.GetString("SoundOn") == "True");

      
     }

	public virtual void LateUpdate()
	{
		// BulletFire records the frame of each shot, so the flash renderer is on only during that
		// frame.
		if (m_LastFrameShot == Time.frameCount)
			muzzleFlash.enabled=true;
		else
			muzzleFlash.enabled=false;
	}

    public virtual void Update()
    {
        // RocketSoldierAI sets this static flag. Clearing it here makes each set produce a single
        // explosion and shake.
        if (RocketSoldierAI.isRocketFire)
        {

            explosion.gameObject.SetActive(true);
            explosion.gameObject.particleSystem.Play();
            RocketSoldierAI.isRocketFire = false;
            AudioSource.PlayClipAtPoint(explosionSound, this.transform.position);

            // Shake runs every 0.1 s from now until StopShake at 0.7 s, about seven calls. Each
            // lifts Player by 0.08, and StopShake then snaps it back.
            InvokeRepeating("Shake", 0, 0.1f);
            Invoke("StopShake", 0.7f);
        }

        // isAdsPause is set in Start and on resume, and it is cleared on the next frame.
        if (isAdsPause) isAdsPause = false;

        // After death, heliInterier is moved away, camera rotation stops, and this object sinks at
        // 0.2 × 0.3 = 0.06 units per second until cameraPos's local y is 0.15 or less.
        if (playerDead)
        {
		
			GameObject.Find("heliInterier").transform.localPosition = new Vector3(100, 100, 100);
            rotationScript.enabled = false;
              if (cameraPos.localPosition.y  > 0.15f)
              {
				this.transform.Translate(new Vector3(0,-0.2f,0) * Time.deltaTime*0.3f);
              }
	
        }

        // On Android the back button arrives as Escape, so it also pauses.
        if (Input.GetKeyDown(KeyCode.Escape))
				isPause = true;  

    }

  /// <summary>
  /// Called from OnGUI on every GUI event while health is at or below 0, so it runs several times
  /// per frame and must stay repeat-safe.
  /// </summary>
  public virtual void OnDeath()
  {
      // The game-over ad is asked for once, on the first call after death.
      if (!isDeathAds)
      {
          isDeathAds = true;
          adscontroller.gameoverads = true;
      }
      // bestScore is updated along with the saved value, so the save happens only once per new
      // record.
      if (score > bestScore)
      {
          bestScore = score;
          PlayerPrefs.SetInt("bestScore", bestScore);
          PlayerPrefs.Save();
      }
      heliAudio.SetActive(false);
      Script.enabled = false;
        Player_Gun.SetActive (false);

        GUI.DrawTexture(new Rect(0, 0, SW, SH), texBG);

        GUI.DrawTexture(new Rect(Screen.width * 0f, Screen.height * 0f, Screen.width, Screen.height), texBGOver);

        // Both buttons start the loading indicator and then load a level: index 1 for this button
        // and index 2 for the next. The click sound plays from this object's AudioSource just
        // before the load.
        if (GUI.Button(new Rect(Screen.width * 0.28f, Screen.height * 0.45f, Screen.width * 0.2f, Screen.height * 0.25f), "", guiSkin.customStyles[12]))
        {

            if (PlayerPrefs.GetString("SoundOn") == "True")
                AudioListener.volume = 1;

            audio.PlayOneShot(buttonClick, 2.0f);

            StartCoroutine(Load());
            Application.LoadLevel(1);
        }



        if (GUI.Button(new Rect(Screen.width * 0.52f, Screen.height * 0.45f, Screen.width * 0.2f, Screen.height * 0.25f), "", guiSkin.customStyles[13]))
        {

            if (PlayerPrefs.GetString("SoundOn") == "True")
            {
                heliAudio.SetActive(true);
                AudioListener.volume = 1;
            }
            audio.PlayOneShot(buttonClick, 2.0f);

            StartCoroutine(Load());
            Application.LoadLevel(2);
        }

    }

  public virtual void OnGUI()
	{


		// Runs first, on every GUI event, so the warning clips play even when paused or dead.
		BreathSound();

        if (currentHealth > 0)
        {
            // In sniper mode the full-screen scope overlay takes the place of the crosshair, which
            // is drawn at half the texture's size.
            if (!isSnipper)
            {
                GUI.DrawTexture(new Rect(SW / 2 - (targetPointer.width / 3.7f),
                                      SH / 2 - (targetPointer.height / 3.4f),
                                        targetPointer.width/2, targetPointer.height/2),
                                        targetPointer);
            }
        }

        if (!isPause && currentHealth > 0)
        {
            DrawGamePlayGUI();
        }

       

		float healthBarWidth;
        // While nothing has lowered MAX_HEALTH, the bar uses currentHealth out of 100. After that,
        // currentHealth follows MAX_HEALTH out of 1000. For example, with SH = 720 and MAX_HEALTH
        // = 600, the width is 0.6 × 239 / 1.23 ≈ 116.6 against a full 194.3. The checks above
        // still used the previous value, but the death check below sees the new one.
        if (MAX_HEALTH == INITIAL_HEALTH)
        {
            healthBarWidth = ((currentHealth / 100)* btnHealthWidth / 1.23f);
        }
        else
        {
            currentHealth = MAX_HEALTH;
			healthBarWidth = ((currentHealth / INITIAL_HEALTH) * btnHealthWidth/1.23f);
        }

        if (!isPause && !playerDead)
        {          
            // The fill is drawn before the frame texture, so the frame sits on top of it.
            GUI.DrawTexture(new Rect((Screen.height * 0.059f), btnHealthY + (btnHealthY * 1.8f), (healthBarWidth), btnHealthHeight - (btnHealthHeight * 1.6f)), clockFG);
            GUI.DrawTexture(new Rect(btnHealthX, btnHealthY, btnHealthWidth, btnHealthHeight), clockBG);

        }

        GUI.skin = guiSkin;
        if (!isPause && !playerDead)
        {
            GUI.Label(new Rect(SH * 0.01f, SH * 0.07f, SH * 0.2f, SH * 0.2f), "Score : " + score, guiSkin.customStyles[0]);
            // Reads the saved value rather than bestScore, so during play it shows the record from
            // earlier runs. It changes only once OnDeath saves a new one.
            GUI.Label(new Rect(SH * 0.01f, SH * 0.12f, SH * 0.2f, SH * 0.2f), "Best : " + PlayerPrefs.GetInt("bestScore"), guiSkin.customStyles[0]);
        
        }
     
    

        if (isPause && currentHealth > 0)
        {
            heliAudio.SetActive(false);
            DrawPauseDialog();
        }

        if (currentHealth <= 0)
        {
            playerDead = true;

            OnDeath();

        }
    }

    public virtual void DrawPauseDialog()
    {
       
        
        // Sizes the shared skin's slider to match the health bar, which also changes the skin for
        // any later slider that uses it.
        guiSkin.horizontalSlider.fixedWidth = btnHealthWidth;
        guiSkin.horizontalSlider.fixedHeight = btnHealthHeight;

        guiSkin.horizontalSliderThumb.fixedWidth = btnHealthWidth * 0.1f; 
        guiSkin.horizontalSliderThumb.fixedHeight = btnHealthHeight;
        GUI.DrawTexture(new Rect(0, 0, SW, SH), texBG);
        GUI.DrawTexture(new Rect(Screen.width * 0f, Screen.height * 0f, Screen.width, Screen.height), texBGPause);
        if (GUI.Button(new Rect(Screen.width * 0.2f, Screen.height * 0.45f, Screen.width * 0.2f, Screen.height * 0.25f), "", guiSkin.customStyles[12]))
        {

            if (PlayerPrefs.GetString("SoundOn") == "True")
                AudioListener.volume = 1;
            audio.PlayOneShot(buttonClick, 2.0f);
            StartCoroutine(Load());
            Application.LoadLevel(1);

        }

        // Resume is the only button that stays in the scene. It clears isPause and, if sound is
        // on, restores the volume and helicopter audio that the pause button turned off.
        if (GUI.Button(new Rect(Screen.width * 0.41f, Screen.height * 0.45f, Screen.width * 0.2f, Screen.height * 0.25f), "", guiSkin.customStyles[14]))
        {
            isPause = false;
            isAdsPause = true;

            if (PlayerPrefs.GetString("SoundOn") == "True")
            {
                heliAudio.SetActive(true);
                AudioListener.volume = 1;
            }

            audio.PlayOneShot(buttonClick, 2.0f);
        }

        if (GUI.Button(new Rect(Screen.width * 0.62f, Screen.height * 0.45f, Screen.width * 0.2f, Screen.height * 0.25f), "", guiSkin.customStyles[13]))
        {
            if (PlayerPrefs.GetString("SoundOn") == "True")
            {
                heliAudio.SetActive(true);
                AudioListener.volume = 1;
            }
            audio.PlayOneShot(buttonClick, 2.0f);
            StartCoroutine(Load());
            Application.LoadLevel(2);

        }
    }

	public virtual void BreathSound()
	{
		// Each voice clip plays once, as health falls past 70%, 50%, 30% and 10% of 1000.
		if (!isHealthFirstSoundPlay && MAX_HEALTH <= 700) { isHealthFirstSoundPlay = true; audio.PlayOneShot(powerThirtydownOhManSound, 1.0f); }
		// If one hit drops health past several thresholds at once, each of their clips starts in
		// the same call.
		if (!isHealthSecondSoundPlay && MAX_HEALTH <= 500) { isHealthSecondSoundPlay = true; audio.PlayOneShot(powerDownFityFireassisSound, 1.0f); }
		if (!isHealthThirdSoundPlay && MAX_HEALTH <= 300) { isHealthThirdSoundPlay = true; audio.PlayOneShot(powerDownSeventySound, 1.0f); }
		if (!isHealthForthSoundPlay && MAX_HEALTH <= 100) { isHealthForthSoundPlay = true; audio.PlayOneShot(powerDownNintyblowSound, 1.0f); }
	}



    public virtual void DrawGamePlayGUI()
    {
        if (isPause || currentHealth <= 0)
            return;

        if (isSnipper)
        {
            // The scope narrows the field of view from 40 to 10 degrees on the Camera attached to
            // this object.
            camera.fieldOfView = 10;
            GUI.DrawTexture(new Rect(0, 0, SW, SH), texsnipperPointer, ScaleMode.StretchToFill);
        }
        else
        {
            camera.fieldOfView = 40;
        }

        if (GUI.Button(new Rect(SW - (SH * 0.21f), SH * 0.401f, SH * 0.15f, SH * 0.15f), texSnipper, guiSkin.customStyles[15]))
        {
            // The scope can't be toggled during a reload, that is, while Time.time is at or below
            // timeReload.
            if (Time.time > timeReload)
            {
                isSnipper = !isSnipper;
            }
        }

		if (Application.platform == RuntimePlatform.WindowsEditor)
		{

			// In the Windows editor, holding the mouse inside rectFire fires on each GUI event.
			// BulletFire's animation check limits how often a shot actually lands.
			if (rectFire.Contains(Input.mousePosition) &&
				Input.GetMouseButton(0))
			{
				GUI.DrawTexture(new Rect(SW - (SH * 0.237f) - 5, SH * 0.7f - 5, SH * 0.236f, SH * 0.236f), texFire1);
				BulletFire();
			}
			else
			{
				GUI.DrawTexture(new Rect(SW - (SH * 0.237f), SH * 0.7f, SH * 0.216f, SH * 0.216f), texFire);
			}
		}
		else
		{
			// Each touch inside the button calls BulletFire and clears the flag, so the pressed
			// art is drawn on this pass. The flag is then set, and the normal art returns on the
			// next pass with no touch.
			for (int i = 0; i < Input.touchCount; i++)
			{
				if (rectFire.Contains(Input.GetTouch(i).position) && Input.touchCount > 0)
				{
					BulletFire();
					isFireButtonTexture = false;
				}

				
			
			}
			if(!isFireButtonTexture){
					isFireButtonTexture = true;
				GUI.DrawTexture(new Rect(SW - (SH * 0.237f) - 5, SH * 0.7f - 5, SH * 0.236f, SH * 0.236f), texFire1);
			}
			else{
				GUI.DrawTexture(new Rect(SW - (SH * 0.237f), SH * 0.7f, SH * 0.216f, SH * 0.216f), texFire);
			}

		}
        if (GUI.Button(new Rect(SW - SH * 0.16f, SH * 0.02f, SH * 0.15f, SH * 0.108f), texPause, guiSkin.customStyles[1]))
        {
            audio.PlayOneShot(buttonClick, 2.0f);
            isPause = true;
            AudioListener.volume = 0;

            // adscontroller.pauseads is a static flag that asks for the pause ad; volume stays at
            // 0 until a dialog button restores it.
            adscontroller.pauseads = true;
        }
    }


    public virtual void BulletFire()
    {

        // A shot needs four things: the reload time has passed, rounds are left, and the gun has
        // no clip playing. Because the Fire and Reload clips keep animation.isPlaying true, they
        // also set the fastest fire rate.
        if (Time.time > timeReload && countReload >= 0 && playerGunBurst > 0 && !GunMachine.animation.isPlaying)
        {
            m_LastFrameShot = Time.frameCount;
            AudioSource.PlayClipAtPoint(FireSound, this.transform.position);
            audio.PlayOneShot(shellSound, 1.0f);
            GunMachine.animation.Play("Fire");

            if (playerGunBurst > 0)
                playerGunBurst -= 1;

            // The last round still reaches OnColliderHit below, after the reload has started.
            if (Time.time > timeReload && playerGunBurst <= 0 && countReload > 0)
			{
                ReloadWeapon();

            }



            OnColliderHit();

        }

        // An empty-gun sound plays at most about once a second, because DFireTime moves one
        // truncated second ahead each time.
        if ((playerGunBurst <= 0) && Time.time > DFireTime)
            {
                DFireTime = (int)(Time.time + 1);
            AudioSource.PlayClipAtPoint(playerBurstSound, this.transform.position);
            }
       
		
        
    }


    public virtual void ReloadWeapon()
    {
        AudioSource.PlayClipAtPoint(ReloadSound, this.transform.position);
        GunMachine.animation.Play("Reload");
		// Truncation makes the wait 3 to 4 s. For example, at Time.time = 12.7, timeReload = 16,
		// and firing resumes after 16.0, which is 3.3 s later.
		timeReload = (int)(Time.time + 4);
		isReloadSec = true;
        countReload -= 0;
        playerGunBurst = 30;
      
    }

    public virtual void OnColliderHit()
    {
        // The ray goes through the centre of the viewport, where the crosshair is drawn, and it
        // takes the nearest collider of any tag.
        Ray ray = Camera.main.ViewportPointToRay(new Vector3(0.5f, 0.5f, 0));

        if (Physics.Raycast(ray, out hit))
        {
			
           
            string tagOfHit = hit.collider.tag;
            if (tagOfHit == "Enemy1")
            {
                HitEnemy1();
                
            }
            else if (tagOfHit == "Enemy2")
            {
                HitEnemy2();
                
            }
			else if (tagOfHit == "Enemy3")
			{
				HitEnemy3();
			}

			else if (tagOfHit == "TopEnemy")
			{
				HitTopEnemy();
			}

			else if (tagOfHit == "fighter")
			{
				HitFighter();
			}

			else if(tagOfHit == "HeliStandingEnemy")
			{
				HitHeliStandingEnemy();
			}

			else if(tagOfHit == "HeliSittingEnemy")
			{
				HitHeliSittingEnemy();
			}

            else if (tagOfHit == "Metal")
            {

                // Surface impacts spawn an effect at the hit point that lasts 1 s and play a
                // matching sound; water plays louder, at 5.0.
                GameObject hitParticle = Instantiate(metalEffect, hit.point, this.transform.rotation);
                Destroy(hitParticle, 1f);
                audio.PlayOneShot(metalSound, 2.0f);
            }
            else if (tagOfHit == "Wood")
            {
                GameObject hitParticle = Instantiate(woodEffect, hit.point, this.transform.rotation);
                Destroy(hitParticle, 1f);
                audio.PlayOneShot(woodSound, 2.0f);
            }
            else if (tagOfHit == "Concrete")
            {
                GameObject hitParticle = Instantiate(concreteEffect, hit.point, this.transform.rotation);
                Destroy(hitParticle, 1f);
                audio.PlayOneShot(concreteSound, 2.0f);
            }
            else if (tagOfHit == "Water")
            {
                
                GameObject hitParticle = Instantiate(waterEffect, hit.point, this.transform.rotation);
                Destroy(hitParticle, 1f);
                audio.PlayOneShot(waterSound, 5.0f);
            }
            else
            {
                print("Nothing");
            }
        }
    }
       


	/// <summary>
	/// Starts the large handheld activity indicator. The callers call Application.LoadLevel right
	/// after starting this coroutine.
	/// </summary>
	public virtual IEnumerator Load()
	{
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator();
		yield return new WaitForSeconds(0f);
	}

    #region Enemy Hit  Active Ones
    //This is enemy 1
    public virtual void HitEnemy1()
    {
        fireEffect = Instantiate(prefebFireEffect, hit.point, this.transform.rotation);
        Destroy(fireEffect, 0.25f);
        // Points and a voice line are given only if the death clip isn't already playing, so
        // shooting a dying enemy again scores nothing. The clip is still replayed, and the object
        // is destroyed after 2.5 s.
        if (!hit.collider.animation.IsPlaying("Daying_on_belt"))
        {
            score += 10;
            PlayHitSound();
        }
        hit.collider.gameObject.animation["Daying_on_belt"].layer = 2;
        hit.collider.gameObject.animation.Play("Daying_on_belt");
        Destroy(hit.collider.gameObject, 2.5f);

    }

    //This is enemy 2
    public virtual void HitEnemy2()
    {
        fireEffect = Instantiate(prefebFireEffect, hit.point, this.transform.rotation);
        Destroy(fireEffect, 0.25f);

        if (!hit.collider.animation.IsPlaying("Daying_squat"))
        {
            PlayHitSound();
            score += 10;
        }
        // The death clip plays at 0.7 speed on layer 3, above the lower layers, and the object is
        // destroyed after 1.5 s.
        hit.collider.gameObject.animation["Daying_squat"].speed = 0.7f;
        hit.collider.gameObject.animation["Daying_squat"].layer = 3;
        hit.collider.gameObject.animation.Play("Daying_squat");
        Destroy(hit.collider.gameObject, 1.5f);
    }

	//This is enemy 3
	public virtual void HitEnemy3()
	{
		fireEffect = Instantiate(prefebFireEffect, hit.point, this.transform.rotation);
		Destroy(fireEffect, 0.25f);
		
		if (!hit.collider.animation.IsPlaying("MRG_Daying_squat"))
		{
			PlayHitSound();
			score += 10;
		}
		// Same steps as HitEnemy2, but with the MRG clip on layer 4.
		hit.collider.gameObject.animation["MRG_Daying_squat"].speed = 0.7f;
		hit.collider.gameObject.animation["MRG_Daying_squat"].layer = 4;
		hit.collider.gameObject.animation.Play("MRG_Daying_squat");
		Destroy(hit.collider.gameObject, 1.5f);
	}

	//This is enemy 4
	public virtual void HitTopEnemy()
	{
		fireEffect = Instantiate(prefebFireEffect, hit.point, this.transform.rotation);
		Destroy(fireEffect, 0.25f);
		
		if (!hit.collider.animation.IsPlaying("Daying_on_back"))
		{
			PlayHitSound();
			score += 10;
		}
		hit.collider.gameObject.animation["Daying_on_back"].speed = 0.7f;
		hit.collider.gameObject.animation["Daying_on_back"].layer = 3;
		hit.collider.gameObject.animation.Play("Daying_on_back");
		Destroy(hit.collider.gameObject, 1.5f);
	}

	//This is fighter
	public virtual void HitFighter()
	{


		// Draws a green debug ray that is visible only in the editor's Scene view.
		Debug.DrawRay(transform.position,hit.point, Color.green);

		fireEffect = Instantiate(prefebFireEffect, hit.point, this.transform.rotation);
		Destroy(fireEffect, 0.25f);
		
		if (!hit.collider.gameObject.GetComponent<Animation>().IsPlaying("Death"))
		{
			// Range(0, 3) returns 0, 1 or 2, so only the first three voice lines can play here.
			int voiceLine =  UnityEngine.Random.Range(0,3);
			score += 10;

			if(voiceLine == 0)
			GetComponent<AudioSource>().PlayOneShot(hit1EnemyDownSound, 1.0f);
			else if(voiceLine == 1)
			GetComponent<AudioSource>().PlayOneShot(hit2GoodShotCommanderSound, 1.0f);
			else 
			GetComponent<AudioSource>().PlayOneShot(hit3WellDoneSound, 1.0f);
		}
		hit.collider.gameObject.GetComponent<Animation>()["Death"].layer = 4;
		// The walk and run clips are stopped first, so Death does not blend with movement.
		hit.collider.gameObject.GetComponent<Animation>().Stop("Walk_Rifle");
		hit.collider.gameObject.GetComponent<Animation>().Stop("Run_Rifle");
		hit.collider.gameObject.GetComponent<Animation>().Stop("Run");
		hit.collider.gameObject.GetComponent<Animation>().Play("Death");
		Destroy(hit.collider.gameObject, 1.5f);
		
	}

	//This is HeliStandingEnemy
	public virtual void HitHeliStandingEnemy()
	{
		fireEffect = Instantiate(prefebFireEffect, hit.point, this.transform.rotation);
		Destroy(fireEffect, 0.25f);

		heliEnemyHealth++;

		// The kill comes on the fifth hit counted, whichever Heli enemy takes it. For example,
		// four hits on one and then one on another kills the second, scores 30 and resets the
		// count to 0.
		if(heliEnemyHealth == 5){
			if (!hit.collider.animation.IsPlaying("Daying_on_belt"))
			{
				score += 30;
				PlayHitSound();
			}
			
			hit.collider.gameObject.animation["Daying_on_belt"].layer = 2;
			hit.collider.gameObject.animation.Play("Daying_on_belt");
			Destroy(hit.collider.gameObject, 2.5f);
			heliEnemyHealth = 0;
		}

	}

	//This is HeliSittingEnemy
	public virtual void HitHeliSittingEnemy()
	{
		fireEffect = Instantiate(prefebFireEffect,hit.point,this.transform.rotation);
		Destroy(fireEffect,0.25f);
		heliEnemyHealth++;

		if(heliEnemyHealth == 5){


			if(!hit.collider.animation.IsPlaying("Daying_squat"))
			{
				PlayHitSound();
				score += 30;
			}

			hit.collider.gameObject.animation["Daying_squat"].speed = 0.7f;
			hit.collider.gameObject.animation["Daying_squat"].layer = 3;
			hit.collider.gameObject.animation.Play("Daying_squat");
			Destroy(hit.collider.gameObject, 1.5f);
			heliEnemyHealth=0;
		}
	}

	#region Play Sound
    public virtual void PlayHitSound()
    {
        {
            // Range(0, 5) returns 0 to 4, so each of the five voice lines has a one-in-five
            // chance.
            int voiceLine = UnityEngine.Random.Range(0, 5);

            if (voiceLine == 0)
                audio.PlayOneShot(hit1EnemyDownSound, 1.0f);
            else if (voiceLine == 1)
                audio.PlayOneShot(hit2GoodShotCommanderSound, 1.0f);
            else if (voiceLine == 2)
                audio.PlayOneShot(hit3WellDoneSound, 1.0f);
            else if (voiceLine == 3)
                audio.PlayOneShot(hit4TheActionsHereSound, 1.0f);
            else
                audio.PlayOneShot(hit5TheyWontGetAwaySound, 1.0f);
        }
    }
	#endregion 

    #endregion Enemy Hit  Active Ones
    public virtual void Shake()
    {
        {
            // Each call looks Player up by name twice and raises its local y by 0.08.
            Vector3 position = GameObject.Find("Player").transform.localPosition;
            position.y += 0.08f;
            GameObject.Find("Player").transform.localPosition = position;
        }
    }

	/// <summary>
	/// Puts Main Camera and heliInterier back at fixed local positions, which undoes the (100, 100,
	/// 100) move that Update makes after death.
	/// </summary>
	public virtual void CameraRepositioning()
	{
		print ("Back to orignal position");
		GameObject.Find("Main Camera").transform.localPosition = new Vector3(0f,0.9070835f,0f);
		GameObject.Find("heliInterier").transform.localPosition = new Vector3(-0.0170173f,1.294332f,-0.1130926f);
	}

    public  virtual void StopShake()
    {
        // Cancelling first stops any queued Shake from lifting Player again after the reset below.
        CancelInvoke("Shake");
        
        {
            Vector3 position = GameObject.Find("Player").transform.localPosition;
            position.y = 0.392745f;
            GameObject.Find("Player").transform.localPosition = position;
        }
    }


    public virtual void PlayerGotHit()
    {
        // Plays the hit clip at five times volume on this object's AudioSource.
        this.GetComponent<AudioSource>().PlayOneShot(playerGotHit, 5.0f);
    }


}
