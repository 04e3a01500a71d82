/*
 * Builds one group of actors on a 3x3 grid of slots, hands its state to callers, and resolves
 * damage, deaths, food drops and splitting for the group. Setup takes a base object from a tagged
 * scene root, copies the prefab's slot layout onto it and fills each slot whose serialized level
 * is non-zero through Create. Damage and RemoveActor form the main path: hits are applied per
 * actor, then dead actors are removed and may leave food or queued split copies. Move advances the
 * group along a row of positions, and KillRequest hands the base back and parks the group under
 * the trash root.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class ActorGroup : MonoBehaviour {
    /// <summary>
    /// Nine serialized levels, one per grid slot, named row_column; Setup skips a slot whose level
    /// is 0, while -5 and -6 select the NPC and boss group ids.
    /// </summary>
    [SerializeField]
    private int tag_0_0;
    [SerializeField]
    private int tag_0_1;
    [SerializeField]
    private int tag_0_2;
    [SerializeField]
    private int tag_1_0;
    [SerializeField]
    private int tag_1_1;
    [SerializeField]
    private int tag_1_2;
    [SerializeField]
    private int tag_2_0;
    [SerializeField]
    private int tag_2_1;
    [SerializeField]
    private int tag_2_2;

    /// <summary>
    /// Layout template only: Setup copies its transforms and slot transforms onto objBase and reads
    /// its tag to choose which scene root to take objBase from.
    /// </summary>
    [SerializeField]
    private GameObject prefabBase;
    /// <summary>
    /// The live slot container; its direct children are the slots whose names are the keys of tags,
    /// and a slot with no children counts as empty.
    /// </summary>
    private GameObject objBase;

    /// <summary>
    /// Index of this group's position in the path; Move decrements it, and 0 is the front, which
    /// Create also passes to each new actor as a flag.
    /// </summary>
    private int posID;
    private int fieldID;
    private int fieldLevel;
    private ActorManager.Command command;
    private int fairyTextID;
    /// <summary>
    /// When set, a dying food-bearing actor always drops its food, whatever the percent computed in
    /// RemoveActor.
    /// </summary>
    private bool isForceFood;
    private ActorRefer refer;

    private List<Actor> actors = new List<Actor>();
    private Transform rootBase;
    /// <summary>
    /// Maps slot name to level and facing; GetEmptyTransform needs every slot name to appear here
    /// or its lookup throws.
    /// </summary>
    private Dictionary<string, TagData> tags;
    private PlayMakerFSM fsmEventMessage;

    /// <summary>
    /// Split requests queued by CreateDivideRequest; only CreateDivide, run from RemoveActor,
    /// spawns and clears them.
    /// </summary>
    private List<DivideRequest> reqDivide = new List<DivideRequest>();



    /// <summary>
    /// Level and grid direction for one named slot.
    /// </summary>
    public class TagData
    {
        public int level;
        public Actor.Dir dir;
        public TagData(int level, Actor.Dir dir)
        {
            this.level = level;
            this.dir = dir;
        }
    }
    /// <summary>
    /// One pending split: the level and group to roll a prefab from and the HP both copies are
    /// given.
    /// </summary>
    public class DivideRequest
    {
        public int level;
        public int group_id;
        public float hp;
        public DivideRequest(int level, int group_id, float hp)
        {
            this.level = level;
            this.group_id = group_id;
            this.hp = hp;
        }
    }




    /// <summary>
    /// Adds an actor to the list only when a prefab exists, so a null roll from LotActor or GetFood
    /// leaves the slot empty and uncounted.
    /// </summary>
    void Create(GameObject prefab, Transform pos, Actor.Dir dir, int level, int group_id, int addPoint, float overwriteHP)
    {
        if (prefab)
        {
            GameObject obj = Instantiate(prefab, pos.position, Quaternion.identity) as GameObject;
            // Parenting without keeping world position and then zeroing the local position puts
            // the actor exactly on the slot.
            obj.transform.SetParent(pos, false);
            obj.transform.localPosition = Vector3.zero;
            Actor actor = obj.AddComponent<Actor>();
            actor.Setup(fieldLevel, dir, level, group_id, (posID == 0), refer, this, addPoint, overwriteHP, fsmEventMessage);
            actors.Add(actor);
        }
    }




    /// <summary>
    /// actor_guroup.json  ObjectEnemyBase 初期化
    /// </summary>
    public void Setup(int posID, int fieldID, int fieldLevel, ActorManager.Command command, int fairyTextID, bool isForceFood, bool isLoad, PlayMakerFSM fsmEventMessage)
    {
        // Must run before any other member, since refer, tags and objBase are set only here.
        this.posID = posID;
        this.fieldID = fieldID;
        this.fieldLevel = fieldLevel;
        this.command = command;
        this.fairyTextID = fairyTextID;
        this.isForceFood = isForceFood;
        this.fsmEventMessage = fsmEventMessage;

        // ベースプレハブの複製
        if (prefabBase.tag == "enemySetBase")
        {
            rootBase = GameObject.FindGameObjectWithTag("enemySetBaseRoot").transform;
        }
        else
        {
            rootBase = GameObject.FindGameObjectWithTag("arrowSetBaseRoot").transform;
        }
        // Takes the first child of the chosen root and moves it under this group, so each Setup
        // takes that child away from the root.
        objBase = rootBase.GetChild(0).gameObject;
        objBase.transform.SetParent(this.transform);
        objBase.transform.localPosition = prefabBase.transform.localPosition;
        objBase.transform.localRotation = prefabBase.transform.localRotation;
        objBase.transform.localScale = prefabBase.transform.localScale;
        // Copies slot transforms by index, so prefabBase needs at least as many children as
        // objBase, in the same order.
        for (int i = 0; i < objBase.transform.childCount; i++)
        {
            Transform slot = objBase.transform.GetChild(i);
            Transform prefabSlot = prefabBase.transform.GetChild(i);
            slot.localPosition = prefabSlot.localPosition;
            slot.localRotation = prefabSlot.localRotation;
            slot.localScale = prefabSlot.localScale;
        }

        // refer rolls actor and food prefabs for this group and is reused by Create, AddFood and
        // CreateDivide.
        refer = objBase.GetComponent<ActorRefer>();

        tags = new Dictionary<string, TagData>
        {
            { "0_0", new TagData(tag_0_0, Actor.Dir.UP_LEFT)   },
            { "0_1", new TagData(tag_0_1, Actor.Dir.UP)   },
            { "0_2", new TagData(tag_0_2, Actor.Dir.UP_RIGHT)   },
            { "1_0", new TagData(tag_1_0, Actor.Dir.LEFT)   },
            { "1_1", new TagData(tag_1_1, Actor.Dir.CENTER)   },
            { "1_2", new TagData(tag_1_2, Actor.Dir.RIGHT)   },
            { "2_0", new TagData(tag_2_0, Actor.Dir.DOWN_LEFT)   },
            { "2_1", new TagData(tag_2_1, Actor.Dir.DOWN)   },
            { "2_2", new TagData(tag_2_2, Actor.Dir.DOWN_RIGHT)   },
        };

        foreach (KeyValuePair<string, TagData> pair in tags)
        {
            int level = pair.Value.level;
            // A level of 0 means no actor in this slot.
            if (level == 0)
            {
                continue;
            }
            // デバッグモード時強制敵ID
            if (Debug.isDebugBuild && level > 0 && GameManager.Instance.DebugForceEnemyID != -1)
            {
                // Only positive levels are overridden, so NPC and boss slots keep their special
                // levels; for example a forced id of 4 gives level 5.
                level = GameManager.Instance.DebugForceEnemyID + 1;
            }
            Transform tag = objBase.transform.FindChild(pair.Key);

            int group_id;
            // The group id selects which set of prefabs LotActor picks from; the default reads the
            // field's enemy group from the table row at fieldID.
            switch (level)
            {
                // ダミー敵
                case -5:
                    // 敵npc
                    GameManager.Instance.npcManager.LotNpcType(isLoad);
                    group_id = GameManager.Instance.npcManager.GetNpcModelID();
                    break;
                // ボス
                case -6:
                    group_id = GetBossGroupID(fieldID);
                    break;
                default:
                    // テーブルデータからグループID決定
                    group_id = Google2u.FieldData.Instance.Rows[fieldID]._ENEMY_GROUP_ID;
                    break;
            }

            // Rolls a prefab for the slot and spawns it with no food points and an overwriteHP of
            // 0.
            GameObject prefab = refer.LotActor(level, group_id);
            Create(prefab, tag, pair.Value.dir, level, group_id, 0, 0);
        }
    }

    /// <summary>
    /// Boss group is the previous field index, wrapping to the last row; fieldID 3 gives 2, while
    /// fieldID 0 with 10 rows gives 9.
    /// </summary>
    public static int GetBossGroupID(int fieldID)
    {
        int id = fieldID - 1;
        if (id < 0)
        {
            id = Google2u.FieldData.Instance.Rows.Count - 1;
        }
        return id;
    }

    public ActorManager.Command GetCommand()
    {
        return command;
    }

    public int GetFairyTextID()
    {
        return fairyTextID;
    }

    public int GetFieldID()
    {
        return fieldID;
    }

    public int GetFieldLevel()
    {
        return fieldLevel;
    }

    /// <summary>
    /// Stops at the first potion or treasure in list order and returns its FSM; with none, returns
    /// false and fsm stays null.
    /// </summary>
    public bool Use(out PlayMakerFSM fsm)
    {
        fsm = null;
        bool isUsed = false;
        foreach(Actor actor in actors)
        {
            Actor.Type type = actor.GetActorType();
            switch(type)
            {
                case Actor.Type.POTION :
                case Actor.Type.TREASURE :
                    fsm = actor.GetFsm();
                    isUsed = true;
                    break;
                default :
                    break;
            }
            if (isUsed)
            {
                break;
            }
        }
        return isUsed;
    }

    /// <summary>
    /// 食べられる
    /// </summary>
    /// <param name="addPoint"></param>
    /// <returns></returns>
    public bool UseFood(out int addPoint)
    {
        // Unlike Use, visits every food actor: each gets F_GET_EVENT and their points are summed,
        // e.g. two foods worth 3 and 5 give addPoint 8. The actors are not removed here.
        addPoint = 0;
        bool isUsed = false;
        foreach (Actor actor in actors)
        {
            Actor.Type type = actor.GetActorType();
            switch (type)
            {
                case Actor.Type.FOOD:
                    actor.GetFsm().SendEvent("F_GET_EVENT");
                    addPoint += actor.GetAddPoint();
                    isUsed = true;
                    break;
                default:
                    break;
            }
        }
        return isUsed;
    }

    /// <summary>
    /// 全部Foodか確認
    /// </summary>
    /// <returns></returns>
    bool IsAllFood()
    {
        // An empty list passes the loop and returns true.
        foreach (Actor actor in actors)
        {
            Actor.Type type = actor.GetActorType();
            switch (type)
            {
                case Actor.Type.FOOD:
                    break;
                default:
                    return false;
            }
        }
        return true;
    }

    /// <summary>
    /// 逃げる判定
    /// </summary>
    /// <returns></returns>
    public bool HasEscape()
    {
        // Returns whether any actor reports escape.
        Actor actor = actors.Find(x => x.IsEscape());
        if (actor != null)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 爆弾判定
    /// </summary>
    /// <returns></returns>
    public bool HasBomb()
    {
        Actor actor = actors.Find(x => x.IsBomb());
        if (actor != null)
        {
            return true;
        }
        return false;
    }

    public Actor.Type GetActorType()
    {
        // Type of the first actor only, or BLANK for an empty group.
        if(actors.Count == 0)
        {
            return Actor.Type.BLANK;
        }
        return actors[0].GetActorType();
    }






    public enum DamageResult
    {
        STEP,
        WAIT,
        DEAD,
    }

    // 一律でダメージ
    public enum SkillDamageType
    {
        ALL,
        CROSS,
        CROSS_X,
        CENTER,
        RANDOM,
    }

    public void SkillDamage(float damage, SkillDamageType type)
    {
        // The whole skill is skipped while the game disallows attacks.
        if (!GameManager.Instance.CanAttack())
        {
            return;
        }
        switch (type)
        {
            case SkillDamageType.ALL :
                // Damage runs over a copied list rather than over actors itself.
                actors.ToList().ForEach(x => {
                    x.DamageStab(damage);
                });
                break;
            case SkillDamageType.CROSS:
                // CROSS hits the center and the four orthogonal slots: up to five actors.
                actors.Where(x => {
                    switch(x.GetDirPos())
                    {
                        case Actor.Dir.UP:
                        case Actor.Dir.DOWN:
                        case Actor.Dir.LEFT:
                        case Actor.Dir.RIGHT:
                        case Actor.Dir.CENTER:
                            return true;
                        default:
                            return false;
                    }
                }).ToList().ForEach(x => {
                    x.DamageStab(damage);
                });
                break;
            case SkillDamageType.CROSS_X:
                // CROSS_X hits the center and the four diagonal slots.
                actors.Where(x => {
                    switch (x.GetDirPos())
                    {
                        case Actor.Dir.UP_LEFT:
                        case Actor.Dir.UP_RIGHT:
                        case Actor.Dir.DOWN_LEFT:
                        case Actor.Dir.DOWN_RIGHT:
                        case Actor.Dir.CENTER:
                            return true;
                        default:
                            return false;
                    }
                }).ToList().ForEach(x => {
                    x.DamageStab(damage);
                });
                break;
            case SkillDamageType.CENTER:
                Actor actor = actors.Find(x => x.GetDirPos() == Actor.Dir.CENTER);
                if (actor)
                {
                    actor.DamageStab(damage);
                }
                break;
            case SkillDamageType.RANDOM:
                // Random.Range with ints excludes the upper bound, so the index is within 0 to
                // Count - 1.
                actors[Random.Range(0, actors.Count)].DamageStab(damage);
                break;
        }
    }

    public DamageResult Damage(Actor.Dir dir, float damage, out bool isCritical)
    {
        // WAIT is kept when actors survive or nothing hit; it only becomes STEP below when the
        // group ends up empty.
        DamageResult result = DamageResult.WAIT;
        // Dead actors are collected and removed after the loop, because removing them from actors
        // during the foreach would break the enumeration.
        List<Actor> deadList = new List<Actor>();

        isCritical = false;
        foreach (Actor actor in actors)
        {
            if (actor == null)
            {
                continue;
            }

            bool isActorCritical = false;
            // Each actor judges the hit from the attack direction itself; one critical actor is
            // enough to report a critical for the group.
            Actor.DamageResult actorResult = actor.Damage(dir, damage, out isActorCritical);
            if (isActorCritical)
            {
                isCritical = true;
            }

            // Any STONE result marks the group DEAD, whatever the order of the actors. A DEAD actor
            // leaves the result unchanged.
            switch (actorResult)
            {
                case Actor.DamageResult.STONE:
                    result = DamageResult.DEAD;
                    break;
                case Actor.DamageResult.ALIVE:
                    if (result != DamageResult.DEAD) result = DamageResult.WAIT;
                    break;
                case Actor.DamageResult.DEAD:
                    deadList.Add(actor);
                    break;
                default:
                    break;
            }
        }

        // Each removal may add food or split actors to actors, so the group can still hold actors
        // after every original one died.
        foreach (Actor actor in deadList)
        {
            RemoveActor(actor);
        }

        // Runs after removal, so only surviving and newly added actors get their end-of-turn
        // update.
        TurnAfter();

        // Example: a lone enemy dies and drops nothing, leaving the list empty, so WAIT becomes
        // STEP; if it dropped food, the food actor keeps the result at WAIT.
        if (result == DamageResult.WAIT && actors.Count <= 0)
        {
            result = DamageResult.STEP;
        }
        return result;
    }

    public void TurnAfter()
    {
        foreach(Actor actor in actors)
        {
            actor.TurnAfter();
        }
    }

    /// <summary>
    /// 死亡削除
    /// </summary>
    /// <param name="actor"></param>
    private void RemoveActor(Actor actor)
    {
        // Removed first, so IsAliveDivide, IsAllFood and the other checks below see only the
        // remaining actors.
        actors.Remove(actor);

        int  foodType = actor.GetFoodType();

        bool isDrop = false;
        Actor.State state = actor.GetState();
        Actor.Dir dir = actor.GetDirPos();

        // 食料
        if (foodType != -1 && GameManager.Instance.CanEatFood())
        {
            // Only an actor in the DEAD state can drop; other states fall through with no drop.
            switch (state)
            {
                case Actor.State.DEAD:
                    {
                        Google2u.FoodDataRow data = Google2u.FoodData.Instance.Rows[foodType];
                        // Drop chance in whole percent: a rate of 0.35 gives 35, and 35 >
                        // Random.Range(0, 100) succeeds for rolls 0 to 34, 35 of 100 outcomes.
                        int percent = Mathf.FloorToInt(data._DROP_RATE * 100);
                        int addPoint = data._LEVELPOINT_ADD;

                        // 強制ドロップ
                        if (Debug.isDebugBuild && GameManager.Instance.debugAlwaysFood)
                        {
                            percent = 100;
                        }
                        // 分裂時ドロップ無し
                        if (actor.IsDivide() && IsAliveDivide())
                        {
                            percent = 0;
                        }
                        // チュートリアル時、終章内でドロップ無し
                        if (GameManager.Instance.IsTutorial() || GameManager.Instance.IsEnding())
                        {
                            percent = 0;
                        }

                        // The later overrides win, so tutorial or ending gives 0 even in the debug
                        // always-drop mode; isForceFood is checked outside percent and still
                        // drops.
                        if (isForceFood || percent > Random.Range(0, 100))
                        {
                            isDrop = true;

                            // The food is spawned in the dead actor's own slot, at level -100 with
                            // group id 0.
                            AddFood(foodType, dir, actor.transform.parent, addPoint);
                        }
                    }
                    break;
                default:
                    break;
            }
        }

        // 死体はModelPlaymakerRootに送ります
        if (!isDrop)
        {
            // Without a drop, the dead actor's slot itself is moved under modelPlaymakerRoot, so
            // it leaves objBase and no longer counts as an empty slot.
            GameObject modelPlaymakerRoot = GameObject.FindGameObjectWithTag("modelPlaymakerRoot");
            actor.transform.parent.SetParent(modelPlaymakerRoot.transform);
        }

        // Split copies are placed after the dead actor's slot is freed or moved.
        CreateDivide();

        // 爆弾と食べるのみのとき
        if (IsBomborFoodOnly())
        {
            // When only bombs and food remain, every bomb is told to escape.
            foreach (Actor a in actors)
            {
                if (a)
                {
                    if (a.IsBomb())
                    {
                        a.EscapeBomb();
                    }
                }
            }
        }
        else
        {
            // Because IsAllFood is true for an empty list, removing the last actor with no drop
            // and no split also reaches GameManager.UseFood.
            if (IsAllFood())
            {
                GameManager.Instance.UseFood();
            }
        }

        // Buffer icons are switched off on the remaining enemies once no buffer actor is left.
        if (!IsAliveBuffer())
        {
            SetBufferIcons(false);
        }
    }

    /// <summary>
    /// グループモード
    /// </summary>
    /// <param name="actorPos"></param>
    public void Move(Transform actorPos)
    {
        // Steps one position forward: posID 3 moves the group to child 2 of actorPos.
        posID--;
        Transform pos = actorPos.GetChild(posID);

        float moveTime = GameData.GetStepTime();

        LeanTween.move(gameObject, pos.position, moveTime).setEase(LeanTweenType.easeOutQuart);
        LeanTween.rotate(gameObject, pos.rotation.eulerAngles, moveTime).setEase(LeanTweenType.easeOutQuart);

        // Canvases are set up only on arriving at the front position.
        if (posID == 0)
        {
            foreach (Actor actor in actors)
            {
                if (actor == null)
                {
                    continue;
                }
                actor.SetupCanvas();
            }
        }
    }

    /// <summary>
    /// キャンバスをセットアップ
    /// </summary>
    public void SetupCanvas()
    {
        foreach (Actor actor in actors)
        {
            if (actor == null)
            {
                continue;
            }
            actor.SetupCanvas();
        }
    }

    /// <summary>
    /// スタート
    /// </summary>
    public void StartAction()
    {
        foreach (Actor actor in actors)
        {
            if (actor == null)
            {
                continue;
            }
            actor.StartAction();
        }
    }


    /// <summary>
    /// 自分の内部で分裂チェック
    /// </summary>
    /// <returns></returns>
    public bool IsAliveDivide()
    {
        // Checks the actors still in the list; RemoveActor calls this after removal, so the dying
        // actor is not counted.
        foreach (Actor actor in actors)
        {
            if (actor.IsDivide())
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 爆弾と食べるのみのとき
    /// </summary>
    /// <returns></returns>
    public bool IsBomborFoodOnly()
    {
        // True only with at least one bomb and every other actor food: [bomb, food] is true,
        // [food] and an empty group are false, [bomb, enemy] is false.
        bool isBomb = false;
        foreach (Actor a in actors)
        {
            bool isBombActor = a.IsBomb();
            if (isBombActor)
            {
                isBomb = true;
            }
            else
            {
                if (!isBombActor && a.GetActorType() != Actor.Type.FOOD)
                {
                    return false;
                }
            }
        }
        return isBomb;
    }

    /// <summary>
    /// ドロップ用に削除
    /// </summary>
    /// <param name="actor"></param>
    public void RemoveAndStep(Actor actor)
    {
        // RemoveActor may add food or split actors, so the step happens only if the group is still
        // empty afterwards.
        RemoveActor(actor);

        if (actors.Count <= 0)
        {
            GameManager.Instance.Step();
        }
    }




    private void AddFood(int foodType, Actor.Dir dirPos, Transform pos, int addPoint)
    {
        // Food is created through the same path as enemies, with the given point value passed on
        // to the actor.
        GameObject prefab = refer.GetFood(foodType);
        Create(prefab, pos, dirPos, -100, 0, addPoint, 0);
    }

    public bool IsAliveBuffer()
    {
        foreach (Actor actor in actors)
        {
            if (actor.IsBuffer())
            {
                return true;
            }
        }
        return false;
    }
    public void SetBufferIcons(bool active)
    {
        foreach (Actor actor in actors)
        {
            // Only non-buffer enemies carry a buffer icon.
            if (!actor.IsBuffer() && actor.IsActorKindEnemy())
            {
                actor.SetBufferIcon(active);
            }
        }
    }

    public int GetEmptyTransformCount()
    {
        int count = 0;
        // Counts direct slots under objBase that hold no child; slots moved away by RemoveActor
        // are no longer counted.
        foreach (Transform tag in objBase.transform)
        {
            if (tag.childCount == 0)
            {
                count++;
            }
        }
        return count;
    }

    public Transform GetEmptyTransform(out Actor.Dir dir)
    {
        List<Transform> list = new List<Transform>();
        foreach (Transform tag in objBase.transform)
        {
            if (tag.childCount == 0)
            {
                list.Add(tag);
            }
        }
        // Callers check GetEmptyTransformCount first, since an empty list makes list[rand] throw.
        int rand = Random.Range(0, list.Count);
        Transform tagRet = list[rand];
        // The direction comes from the slot's name, so a split actor faces the way its new slot
        // defines.
        dir = tags[tagRet.name].dir;
        return tagRet;
    }

    public void CreateDivideRequest(int level, int group_id, float hp)
    {
        // Queued only; nothing is spawned until the next RemoveActor runs CreateDivide.
        reqDivide.Add(new DivideRequest(level, group_id, hp));
    }

    void CreateDivide()
    {
        // With no free slot, every pending request is dropped rather than kept for later.
        if (GetEmptyTransformCount() == 0)
        {
            reqDivide.Clear();
            return;
        }

        foreach (DivideRequest req in reqDivide)
        {
            int level = req.level;
            int group_id = req.group_id;
            float hp = req.hp;
            Actor.Dir dir;
            // One prefab is rolled per request, so both copies of a split share it.
            GameObject prefab = refer.LotActor(level, group_id);
            // Up to two copies per request, stopping early when slots run out; with one free slot
            // a request yields one copy.
            for (int i = 0; i < 2; ++i)
            {
                if (GetEmptyTransformCount() == 0)
                {
                    break;
                }
                Transform tag = GetEmptyTransform(out dir);
                Create(prefab, tag, dir, level, group_id, 0, hp);
            }
        }

        // Requests are cleared even when some copies did not fit.
        reqDivide.Clear();
    }


    void ReleaseModelPlayMaker()
    {
        GameObject modelPlaymakerRoot = GameObject.FindGameObjectWithTag("modelPlaymakerRoot");
        if (modelPlaymakerRoot == null)
        {
            return;
        }
        // Children are collected first and changed afterwards because reparenting or destroying
        // while enumerating a transform would alter the collection being iterated.
        List<Transform> removeParentList= new List<Transform>(); 
        foreach(Transform holder in transform)
        {
            List<Transform> removeChildList = new List<Transform>();
            foreach (Transform child in holder)
            {
                removeChildList.Add(child);
            }
            foreach(Transform child in removeChildList)
            {
                
                Destroy(child.gameObject);
            }
            removeParentList.Add(holder);
        }
        foreach (Transform holder in removeParentList)
        {
            holder.SetParent(modelPlaymakerRoot.transform, false);
        }
    }

    public void OnDestroy()
    {
        // Runs when the group's object is destroyed; returns early if no modelPlaymakerRoot is
        // found.
        GameObject modelPlaymakerRoot = GameObject.FindGameObjectWithTag("modelPlaymakerRoot");
        if (modelPlaymakerRoot == null)
        {
            return;
        }
        List<Transform> removeParentList = new List<Transform>();
        // For each direct child holder, destroys its contents and then moves the emptied holder
        // under modelPlaymakerRoot so it outlives the group.
        foreach (Transform holder in transform)
        {
            List<Transform> removeChildList = new List<Transform>();
            foreach (Transform child in holder)
            {
                removeChildList.Add(child);
            }
            foreach (Transform child in removeChildList)
            {

                Destroy(child.gameObject);
            }
            removeParentList.Add(holder);
        }
        foreach (Transform holder in removeParentList)
        {
            // worldPositionStays is false, so each holder keeps its local transform values under
            // the new parent.
            holder.SetParent(modelPlaymakerRoot.transform, false);
        }
    }

    public void KillRequest()
    {
        // Lifts every actor out of its slot to sit directly under this group, so the slots are
        // empty before objBase is handed back.
        foreach (Transform slot in objBase.transform)
        {
            List<Transform> removeChildList = new List<Transform>();
            foreach (Transform child in slot)
            {
                removeChildList.Add(child);
            }
            foreach (Transform child in removeChildList)
            {
                child.SetParent(transform);
            }
        }
        // Returns the base to rootBase, the root that Setup takes its base from.
        objBase.transform.SetParent(rootBase);
        

        // ゴミ箱
        GameObject trushRoot = GameObject.FindGameObjectWithTag("trushRoot");
        // Existing contents of the trash root are destroyed before this group is added, so the
        // loop does not reach this group.
        foreach (Transform trush in trushRoot.transform)
        {
            Destroy(trush.gameObject);
        }

        // The group is parked under the trash root and given a SelfKill with life_time 1.
        transform.SetParent(trushRoot.transform);
        transform.gameObject.AddComponent<SelfKill>().life_time = 1f;
    }
}
