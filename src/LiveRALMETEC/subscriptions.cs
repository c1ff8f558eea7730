/*
 * Request and response shapes for athlete subscriptions. SubscriptionsLiveUpdate describes an
 * existing subscription, identified by id_subscription and id_user, and adds order and circuit
 * links that may be null. SubscriptionsLiveCreate has the same athlete fields without ids and is
 * sent in batches through SubscriptionsLiveCreateList. The create reply lists the ids assigned to
 * each new entry, while the update reply gives a message and a list of ints for entries with
 * errors.
 */
using System;
using System.Collections.Generic;

namespace LiveRALMETEC
{
    public class SubscriptionsLiveUpdate
    {
        public int id_subscription { get; set; }
        public int id_user { get; set; }
        public int id_race { get; set; }
        public int id_race_route { get; set; }
        /// <summary>
        /// Bib and chip start as empty strings, not null, so an update built without them still
        /// carries a value for each.
        /// </summary>
        public string bib { get; set; } = "";
        public string chip_1 { get; set; } = "";
        public string name { get; set; }
        public string surname { get; set; }
        public string birth_date { get; set; }
        public string team_code { get; set; }
        public string team_name { get; set; }
        public string team_group { get; set; }
        public string detached_race_category_description { get; set; }
        public string gender { get; set; }
        public string sports_card_number { get; set; }
        /// <summary>
        /// Nullable but preset to 0: the field is 0 unless set, and can be set to null explicitly;
        /// the same holds for the medical certificate status.
        /// </summary>
        public Nullable<int> sports_card_validation_status { get; set; } = 0;
        public string fiscal_code { get; set; }
        public string payment_method { get; set; }
        public int paid { get; set; }
        public Nullable<int> medical_certificate_validation_status { get; set; } = 0;
        public string nationality { get; set; }
        public string email { get; set; }
        public int id_race_subscription_tax { get; set; }
        public Nullable<int> id_subscriptions_order { get; set; }
        public Nullable<int> id_circuit_subscription { get; set; }
        public Nullable<int> id_circuit_subscription_tax { get; set; }
        public string circuit_subscription_tax_description { get; set; }
    }

    public class SubscriptionsLiveCreate
    {
        public int id_race { get; set; }
        public int id_race_route { get; set; }
        public string bib { get; set; }
        public string chip_1 { get; set; }
        public string name { get; set; }
        public string surname { get; set; }
        public string birth_date { get; set; }
        public string team_code { get; set; }
        public string team_name { get; set; }
        public string team_group { get; set; }
        public string detached_race_category_description { get; set; }
        public string gender { get; set; }
        public string sports_card_number { get; set; }
        /// <summary>
        /// Plain int here, unlike the nullable status on the update class, so a create request
        /// always carries a number, 0 by default.
        /// </summary>
        public int sports_card_validation_status { get; set; }
        public string fiscal_code { get; set; }
        public string payment_method { get; set; }
        public int paid { get; set; }
        public int medical_certificate_validation_status { get; set; }
        public string nationality { get; set; }
        public string email { get; set; }
        public int id_race_subscription_tax { get; set; }
    }
    public class SubscriptionsLiveCreateList
    {
        public List<SubscriptionsLiveCreate> subscriptions { get; set; }
    }
    public class ResponseSubscriptionsCreate
    {
        public int id_user { get; set; }
        public int id_subscription { get; set; }
        /// <summary>
        /// Each created entry pairs the new subscription with its user id and order id.
        /// </summary>
        public int id_subscriptions_order { get; set; }
    }
    public class ResponseSubscriptionsCreateList
    {
        public List<ResponseSubscriptionsCreate> new_subscriptions { get; set; }
    }
    public class ResponseSubscriptionsUpdate
    {
        public string message { get; set; }
        public List<int> subscriptions_with_errors { get; set; }
    }
}
